/*
 * Holds one recycler entry for display. It keeps the source model next to flat copies of its
 * fields and two strings preformatted by RecyclerViewModelHelper.GetViewModel. Every property is
 * settable, with no checks.
 */
using System;
using NorvoFen.RuntimeBusinessLogic.Webbing.Recycler.Models;

namespace NorvoFen.Main.Recycler.ViewModels;

public sealed class RecyclerDeletedItemViewModel
{
	public RecyclerDeletedItemModel Model { get; set; }
	public long ID { get; set; }
	public string UserReadableName { get; set; }
	public int ChildElementCount { get; set; }
	public DateTime CreatedAt { get; set; }
	public string CreatedAgo { get; set; }
	public DeletedItemType Type { get; set; }
	public string ReadableType { get; set; }
	public string Context { get; set; }
	public string Hierarchy { get; set; }
}
