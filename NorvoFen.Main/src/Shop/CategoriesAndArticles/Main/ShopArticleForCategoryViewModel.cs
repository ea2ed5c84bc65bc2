/*
 * Grid row model for one article inside one category, holding display strings, a lazily fetched
 * preview image and an order position. The order position is read through IOrderPositionFloat.
 * Rows linked to a database record (ArticlesCategoriesId > 0) scale the stored integer down by
 * Factor, and other rows use ManualOrderPosition. Only linked rows are written back, through
 * ShopArticlesCategoriesController. The comparer and both CompareTo methods order rows by that
 * position, so the grid can sort them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using ZetaAsync;
using NorvoFen.RuntimeBase.Model;
using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;
using NorvoFen.RuntimeBusinessLogic.Webbing.Projects;

namespace NorvoFen.Main.Shop.CategoriesAndArticles.Main
{
    public sealed class ShopArticleForCategoryViewModel : IOrderPositionFloat, IComparer<ShopArticleForCategoryViewModel>, IComparable, IComparable<ShopArticleForCategoryViewModel>, INotifyPropertyChanged
    {
        private Image _cache;
        /// <summary>
        /// A separate flag lets a null fetch result stay cached, so a missing image isn't fetched
        /// again on every read.
        /// </summary>
        private bool _cacheFilled;

        private Func<Image> _imageFetch;

        /// <summary>
        /// Gibt das Vorschaubild zurück. Das Bild wird beim ersten Zugriff per <see cref="ImageFetch"/> nachgeladen.
        /// </summary>
        public Image Image
        {
            get
            {
                if (!_cacheFilled)
                {
                    // The flag is set before the fetch runs, so if the fetch throws, it isn't
                    // retried and _cache keeps its earlier value.
                    _cacheFilled = true;
                    _cache = ImageFetch?.Invoke();
                }

                return _cache;
            }
        }

        /// <summary>
        /// Setzt eine Funktion, die beim ersten Abruf des Bilds aufgerufen wird.
        /// </summary>
        public Func<Image> ImageFetch
        {
            // The getter is private, so outside code can only replace the fetch function.
            private get => _imageFetch;
            set
            {
                _imageFetch = value;
                // Clearing the flag makes the next Image read call the new function, and the event
                // tells bound views to read Image again.
                _cacheFilled = false;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Image)));
            }
        }

        /// <summary>
        /// Converts between the stored integer and the double position. Example: 250000 reads as
        /// 2.5, and setting 1.234567 stores 123456 because the cast truncates.
        /// </summary>
        private const double Factor = 100000.0;

        public event PropertyChangedEventHandler PropertyChanged;

        public int ArticleId { get; set; }
        public int CategoryId { get; set; }
        public int ArticlesCategoriesId { get; set; }
        public int OrderPositionFromDb { get; set; }

        public string Name { get; set; }
        public string Number { get; set; }
        public string Price { get; set; }
        public string IsActive { get; set; }
        public bool IsActiveBool { get; set; }
        public string FilterSearchString { get; set; }

        void IOrderPositionFloat.StoreOrderPosition(OrderPositionStoreInformation information)
        {
            if (!UseManualOrderPosition)
            {
                // The ShopContext from the information is used when present. Otherwise one is
                // created from its WebProject, and if neither exists the call throws.
                OrderPositionHelper.SafeStoreOrderPosition(information, () =>
                    new ShopArticlesCategoriesController(
                            (information.ShopContext as ShopContext) ??
                            ((information.WebProject as WebProject) ??
                             throw new Exception("No shop context found.")).CreateShopContext()).
                        Store(ArticlesCategoriesId, ArticleId, CategoryId, OrderPositionFromDb));
            }
        }

        /// <summary>
        /// Rows without a link record keep their position only in ManualOrderPosition and are never
        /// stored.
        /// </summary>
        public bool UseManualOrderPosition => ArticlesCategoriesId <= 0;

        public long ManualOrderPosition { get; set; }

        double IOrderPositionFloat.OrderPosition
        {
            get => UseManualOrderPosition
                ? ManualOrderPosition
                : OrderPositionFromDb / Factor;
            set
            {
                // Assignments are ignored for manual rows, so their position changes only through
                // ManualOrderPosition.
                if (!UseManualOrderPosition)
                    OrderPositionFromDb = (int) (value * Factor);
            }
        }

        // The vga grid has to display them sorted. Because this is MVC,
        // the model itself has to be the comparer.
        int IComparer<ShopArticleForCategoryViewModel>.Compare(ShopArticleForCategoryViewModel x,
            ShopArticleForCategoryViewModel y)
        {
            // Compares the two arguments and ignores this instance. A null argument counts as
            // position 0.
            return ((x as IOrderPositionFloat)?.OrderPosition ?? 0).CompareTo((y as IOrderPositionFloat)?.OrderPosition ?? 0);
        }

        int IComparable<ShopArticleForCategoryViewModel>.CompareTo(ShopArticleForCategoryViewModel other)
        {
            // Unlike Compare, a null other throws here when its OrderPosition is read.
            return ((IOrderPositionFloat) this).OrderPosition.CompareTo(((IOrderPositionFloat) other).OrderPosition);
        }

        int IComparable.CompareTo(object other)
        {
            // other must implement IOrderPositionFloat, or the cast throws.
            return ((IOrderPositionFloat) this).OrderPosition.CompareTo(((IOrderPositionFloat) other).OrderPosition);
        }
    }
}
