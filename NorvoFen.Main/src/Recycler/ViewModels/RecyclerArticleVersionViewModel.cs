/*
 * Declares a sealed view model type that holds no data or behavior.
 */
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;

namespace NorvoFen.Main.Recycler.ViewModels;

public sealed class RecyclerArticleVersionViewModel
{
}
