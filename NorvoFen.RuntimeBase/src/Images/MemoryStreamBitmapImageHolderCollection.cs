namespace NorvoFen.RuntimeBase.Images
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.IO;

	/// <summary>
	/// Makes the images a control shows from <see cref="MemoryStreamBitmapImageHolder"/>s and keeps
	/// them and their streams until it is cleared or disposed (an image made from a stream needs
	/// the stream as long as it lives). An image added under a key is made once.
	/// </summary>
	public sealed class MemoryStreamBitmapImageHolderCollection : IDisposable
	{
		private readonly List<Tuple<MemoryStream, Image>> _items = new List<Tuple<MemoryStream, Image>>();
		private readonly Dictionary<string, Image> _byKey = new Dictionary<string, Image>();

		public Image Add(MemoryStreamBitmapImageHolder holder)
		{
			return Add(holder, null);
		}

		/// <returns>Null for a null holder.</returns>
		public Image Add(MemoryStreamBitmapImageHolder holder, string key)
		{
			if (holder?.Bytes == null) return null;
			if (key != null && _byKey.TryGetValue(key, out var known)) return known;

			var stream = new MemoryStream(holder.Bytes);
			var image = Image.FromStream(stream);
			_items.Add(Tuple.Create(stream, image));
			if (key != null) _byKey[key] = image;
			return image;
		}

		public void Clear()
		{
			foreach (var item in _items)
			{
				item.Item2.Dispose();
				item.Item1.Dispose();
			}
			_items.Clear();
			_byKey.Clear();
		}

		public void Dispose()
		{
			Clear();
		}
	}

	/// <summary>
	/// The SVG images a control shows, once per key.
	/// </summary>
	public sealed class MemoryStreamSvgImageHolderCollection
	{
		private readonly Dictionary<string, byte[]> _byKey = new Dictionary<string, byte[]>();

		/// <summary>
		/// The bytes of the SVG image; for a key added before, the bytes added then.
		/// </summary>
		public byte[] Add(MemoryStreamSvgImageHolder holder, string key)
		{
			if (key != null && _byKey.TryGetValue(key, out var known)) return known;

			var bytes = holder?.Bytes;
			if (key != null && bytes != null) _byKey[key] = bytes;
			return bytes;
		}

		public void Clear()
		{
			_byKey.Clear();
		}
	}
}
