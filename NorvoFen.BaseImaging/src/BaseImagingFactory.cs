/*
 * Provides one lazily created, process-wide instance that hands out an image loader/saver and an
 * image scaler. Each is built on its first read and then reused. The scaler type name is read
 * once, in the constructor, from a persisted setting, with the Magick scaler as the fallback. The
 * Scaler getter maps that name to an implementation. Neither getter calls Initialize on what it
 * returns.
 */
using System;
using EltaTor.Common;
using EltaTor.Tools.Storage;
using ZetaLongPaths;
using NorvoFen.BaseImaging.Implementations;

namespace NorvoFen.BaseImaging {

  public sealed class BaseImagingFactory {


    #region Fields (3) 

    /// <summary>
    /// Lazy's default thread-safe mode runs the private constructor at most once, on the first read
    /// of Instance.
    /// </summary>
    private static readonly Lazy<BaseImagingFactory> _lazy = new Lazy<BaseImagingFactory>(() => new BaseImagingFactory());
    private IImageLoaderSaver _loaderSaver;
    private IImageScaler _scaler;
    private readonly string _scalerTypeName;

    #endregion Fields 


    #region Constructors (1) 



    private BaseImagingFactory()
    {
      _scalerTypeName = ConvertHelper.ToString(
          PersistanceHelper.RestoreValue("baseImaging.factory.scaler", "ImageScalerMagick"), "ImageScalerMagick");
      // Covers a stored value that converts to an empty string, so the Scaler getter always has a
      // name to match.
      if (string.IsNullOrEmpty(_scalerTypeName))
      {
        _scalerTypeName = "ImageScalerMagick";
      }
    }

    #endregion Constructors 


    #region Properties (3) 


    public static BaseImagingFactory Instance
    {
      get { return _lazy.Value; }
    }



    public IImageLoaderSaver LoaderSaver
    {
      get
      {
        return _loaderSaver ?? (_loaderSaver = new ImageLoaderSaverGdiPlus());
      }
    }



    public IImageScaler Scaler
    {
      get
      {
        if (_scaler == null)
        {
          // Names match ignoring case. Any other value makes the first read throw, and because
          // _scaler stays null, every later read throws again.
          if (_scalerTypeName.EqualsNoCase("ImageScalerMagick"))
          {
            _scaler = new ImageScalerMagick();
          }
          else if (_scalerTypeName.EqualsNoCase("ImageScalerGdiPlus"))
          {
            _scaler = new ImageScalerGdiPlus();
          }
          else
          {
            throw new ArgumentOutOfRangeException("_scalerTypeName", _scalerTypeName, null);
          }
        }

        return _scaler;
      }
    }

    #endregion Properties 
  }
}
