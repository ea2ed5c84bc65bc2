namespace DevExpress.UserSkins {
	public class NorvoFenSkin {
		public NorvoFenSkin() { }
		/// <summary>
		/// Each read returns a fresh two-element array whose second entry adds a trailing dot.
		/// </summary>
		public string[] SkinInfo1 {
			get { return new string[] { "norvofenskindark", "norvofenskindark." }; }
		}
		public string[] SkinInfo2 {
			get { return new string[] { "norvofenskinlight", "norvofenskinlight." }; }
		}
	}
}
