using System;
using System.Runtime.Serialization;
using System.Text;

namespace LorriLin.ClientRuntime.Helper
{
    /// <summary>
    /// Umkapselt eine Exception, die es gemacht bei einem fehlerhaftem JSON auf der Zielseite.
    ///
    /// Wird projektintern verwendent.
    /// </summary>
    [Serializable]
    public class ZppJsonReadException : Exception
    {

        /// <summary>
        /// Liefert den Pfad der JSON-Datei, die die Exception ausgelöst hat.
        /// <br/>
        /// intern wird <see cref="Exception.Data"/> genutzt. 
        /// </summary>
        public string JsonFilePath
        {
            get => Data["_jsonFilePath"] as string;
            private set => Data["_jsonFilePath"] = value;
        }

        /// <summary>
        /// Liefert den JSON-String, der die Exception ausgelöst hat.
        /// <br/>
        /// intern wird <see cref="Exception.Data"/> genutzt. 
        /// </summary>
        public string Json
        {
            get => Data["_json"] as string;
            private set => Data["_json"] = value;
        }
        
        /// <summary>
        /// Liefert die URL, bei der die Exception ausgelöst wurde.
        /// <br/>
        /// intern wird <see cref="Exception.Data"/> genutzt. 
        /// </summary>
        public string Url
        {
            get => Data["_url"] as string;
            private set => Data["_url"] = value;
        }

        /// <summary>
        /// Okapselt eine Exception die es gegeben hat, weil
        /// ungültiges JSON an eine URL übermittelt wurde.
        /// </summary>
        /// <param name="url"></param>
        /// <param name="json"></param>
        /// <param name="jsonFilePath">JsonFilePath zur Übergabe</param>
        /// <param name="innerException"></param>
        public ZppJsonReadException(Uri url, string json, string jsonFilePath, Exception innerException) : base(null, innerException)
        {
            Url = url.ToString();
            Json = json;
            JsonFilePath = jsonFilePath;
        }

        protected ZppJsonReadException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <inheritdoc />
        public override string Message
        {
            get
            {
                var s = new StringBuilder();

                s.AppendLine("Fehler beim Lesen von JSON-Daten.");
                s.AppendLine();
                s.AppendLine(getCoreMessage());
                s.AppendLine();

                if (!string.IsNullOrWhiteSpace(JsonFilePath))
                {
                    s.AppendLine(JsonFilePath);
                    s.AppendLine();
                }

                if (!string.IsNullOrEmpty(Json))
                {
                    s.AppendLine(ZppStringHelper.GetFirstLines(Json, 10));
                    s.AppendLine();
                }

                return s.ToString().Trim();
            }
        }

        /// <summary>
        /// Liefert die wesentliche Message
        /// </summary>
        /// <returns></returns>
        private string getCoreMessage()
        {
            var innermost = ZppExceptionHelper.GetInnermostException(this);

            if (!ReferenceEquals(innermost, this))
            {
                return innermost.Message;
            }

            return base.Message;
        }
    }
}
