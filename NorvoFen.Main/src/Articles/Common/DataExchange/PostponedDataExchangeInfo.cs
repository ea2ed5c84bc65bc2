/*
 * Immutable record of an exchange's direction, article-style-only flag and validation flag, all
 * fixed at construction.
 */
namespace NorvoFen.Main.Articles.Common.DataExchange
{
    internal class PostponedDataExchangeInfo
    {
        public PostponedDataExchangeInfo(DataExchangeDirection exchangeDirection, bool onlyArticleStyle, bool wantValidate)
        {
            ExchangeDirection = exchangeDirection;
            OnlyArticleStyle = onlyArticleStyle;
            WantValidate = wantValidate;
        }

        public DataExchangeDirection ExchangeDirection { get; private set; }

        public bool OnlyArticleStyle { get; private set; }

        public bool WantValidate { get; private set; }
    }
}
