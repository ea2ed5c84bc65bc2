/*
 * Finds a menu for local files by asking each discrete in turn, storing the first result in
 * configuration.MenuToUse and returning it.
 */
using MireTix.Discrete.Base;
using MireTix.Helper;
using MireTix.Main;

namespace MireTix.Parser.MenuLocalFiles
{
    public static class MenuParserLocalFilesController
    {
        public static Results.Menu ParseMenuLocalFiles(HtmlImportConfiguration configuration)
        {
            foreach (var discrete in DiscreteFactory.GetAllDiscretes(configuration))
            {
                // Current Menu
                if (configuration.MenuToUse != null)
                {
                    // A menu already set stops the search, whether it was set before the call or
                    // by an earlier discrete. A preset MenuToUse is therefore returned untouched,
                    // and later discretes are never asked.
                    break;
                }

                // A discrete without a local-files menu parser leaves MenuToUse null, so the loop
                // moves on.
                configuration.MenuToUse = discrete.CreateMenuParserLocalFiles(configuration)?.Parse();
            }

            return configuration.MenuToUse;
        }
    }
}
