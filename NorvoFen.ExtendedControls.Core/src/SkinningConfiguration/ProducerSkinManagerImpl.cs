/*
 * Holds the skin state for the process: the shared fonts and sizes in Common, the active light or
 * dark skin, and caches of brushes, pens and images. Outside the designer, Initialize must run
 * first. It sets global WinForms and DevExpress options, registers the skin assembly, then picks
 * the skin from storage or the fallback and applies it. SwitchSkin resolves Automatic from the
 * Windows apps theme setting, builds the skin info, applies a bar and docking controller, and
 * persists the choice. In design mode the constructor fills Common and a Light skin, so designers
 * have values without calling Initialize.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Win32;
using EltaTor.Common;
using EltaTor.Logging;
using EltaTor.Tools.Storage;
using NorvoFen.ExtendedControls.Core.Skinning.CustomRibbon;
using NorvoFen.ExtendedControls.Core.SkinningConfiguration.Skins;
using DevExpress.Skins;
using DevExpress.UserSkins;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using System.Windows.Forms;

namespace NorvoFen.ExtendedControls.Core.SkinningConfiguration;

public sealed class ProducerSkinManagerImpl
{
    /// <summary>
    /// storage may be null: the null-conditional chain then yields null, the fallback type is used,
    /// and SwitchSkin persists nothing.
    /// </summary>
    public void Initialize(IPersistentPairStorage storage,
        ProducerSkinType fallbackSkinType = ProducerSkinType.Automatic)
    {
        _storage = storage;

        initializeFirstTime();

        var chosenSkinType = storage?.RetrieveValue("skinType").ToEnum(fallbackSkinType) ?? fallbackSkinType;
        SwitchSkin(chosenSkinType, true);
    }

    public ProducerCommonSkinInfo Common { get; private set; }

    public ProducerSingleSkinInfoBase CurrentSkin { get; private set; }

    /// <summary>
    /// The generator runs only on a cache miss. SwitchSkin does not clear this cache, so keys must
    /// tell skins apart wherever the image depends on the skin.
    /// </summary>
    public Image GetCachedSvgImage(string key, Func<Image> imageGenerator)
    {
        if (_cachedSvgImages.TryGetValue(key, out Image? img))
        {
            return img;
        }

        img = imageGenerator();
        _cachedSvgImages[key] = img;

        return img;
    }

    /// <summary>
    /// besser das benutzen, damit man nicht doppelt Brush, Pen oder so anlegt
    /// </summary>
    public Brush GetUntranslatedBrush(Color color)
    {
        // Each color maps to one shared brush, so callers must not dispose it, because later
        // callers get the same object. The map is cleared when a skin is applied.
        if (_brushs.TryGetValue(color, out Brush? brush))
        {
            return brush;
        }

        SolidBrush res = new(color);
        _brushs[color] = res;
        return res;
    }

    /// <summary>
    /// besser das benutzen, damit man nicht doppelt Brush, Pen oder so anlegt
    /// </summary>
    public Pen GetUntranslatedPen(Color color)
    {
        // Same scheme as GetUntranslatedBrush: one shared pen per color, which callers must not
        // dispose, cleared when a skin is applied.
        if (_pens.TryGetValue(color, out Pen? pen))
        {
            return pen;
        }

        Pen res = new(color);
        _pens[color] = res;
        return res;
    }

    /// <summary>
    /// Null until a skin has been set, for example before Initialize runs outside design mode.
    /// </summary>
    public ProducerSkinType? WhichSkin() => CurrentSkin?.SkinType;

    /// <summary>
    /// With applyImmediately false, only the choice is persisted and the ribbon dimensions are
    /// refreshed; the active skin stays as it is. initialSt is saved rather than the resolved type,
    /// so Automatic stays stored as Automatic and is resolved again on the next start.
    /// </summary>
    public void SwitchSkin(ProducerSkinType st, bool applyImmediately)
    {
        ProducerSkinType initialSt = st;
        if (applyImmediately)
        {
            _brushs.Clear();
            _pens.Clear();

            if (st == ProducerSkinType.Automatic)
            {
                try
                {
                    // AppsUseLightTheme of 0 gives Dark. A value of 1, or a missing value (default
                    // -1), gives Light.
                    st = Registry.GetValue(
                                "HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Themes\\Personalize",
                                "AppsUseLightTheme", -1).ToInt32(-1) == 0
                             ? ProducerSkinType.Dark
                             : ProducerSkinType.Light;
                }
                catch (Exception e)
                {
                    LogCentral.Current.Warn(e, "Fehler beim Ermitteln von Light-/Dark-Windows-Einstellung. Ignoriere, nehme Light.");
                    st = ProducerSkinType.Light;
                }
            }

            switch (st)
            {
                case ProducerSkinType.Dark:
                    doSetSkin(new ProducerSingleSkinInfoDark().Initialize(this));
                    break;

                case ProducerSkinType.Light:
                    doSetSkin(new ProducerSingleSkinInfoLight().Initialize(this));
                    break;

                default:
                    // Automatic never reaches this point because it was resolved above; any other
                    // unhandled value throws here.
                    throw new ArgumentOutOfRangeException("st", st, null);
            }
        }

        _storage?.PersistValue("skinType", initialSt.ToString());

        MyRibbonControl.SetMainFormRibbonDimensions(); // Das muss nach dem 'Skin wechseln' mindestens einmal bei einem RibbonControls aufgerufen werden (egal wo)
    }

    /// <summary>
    /// Common must be created before AppearanceObject.DefaultFont is assigned, because that
    /// assignment reads Common.DialogNormalControlFont.
    /// </summary>
    private void initializeFirstTime()
    {
        WindowsFormsSettings.TrackSystemHighContrastMode = DefaultBoolean.False; // Benutzer kann alles anpassen, funktioniert mit unserem Skin überhaupt nicht

        Common = new ProducerCommonSkinInfo();

        // Makes the skins in the assembly that contains NorvoFenSkin known to the DevExpress
        // SkinManager.
        SkinManager.Default.RegisterAssembly(typeof(NorvoFenSkin).Assembly);

        // WinForms throws InvalidOperationException from SetCompatibleTextRenderingDefault once a
        // window exists, so Initialize has to run before the first form is created.
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
            
        // bessere Lesbarkeit bei Pictures Editor
        AppearanceObject.DefaultFont = Common.DialogNormalControlFont;


        WindowsFormsSettings.AllowPixelScrolling = DefaultBoolean.True;
    }

    /// <summary>
    /// Each switch builds a new controller and applies it with both the common info and the new
    /// skin.
    /// </summary>
    private void doSetSkin(ProducerSingleSkinInfoBase currentSkin)
    {
        CurrentSkin = currentSkin;
        _badc       = new MyDefaultBarAndDockingController();
        _badc.Apply(Common, currentSkin);
    }

    private MyDefaultBarAndDockingController _badc;

    private IPersistentPairStorage _storage;

    private readonly Dictionary<Color, Brush> _brushs = new();
    private readonly Dictionary<Color, Pen> _pens = new();
    private readonly Dictionary<string, Image> _cachedSvgImages = new();

    /// <summary>
    /// Internal, so outside this assembly the instance can only be obtained through
    /// ProducerSkinManager.Instance.
    /// </summary>
    internal ProducerSkinManagerImpl()
    {
        initializeFirstTimeDesignModeOnly();
    }

    /// <summary>
    /// Only in the designer, where Initialize is never called; it gives Common and CurrentSkin
    /// usable values, with a Light skin.
    /// </summary>
    private void initializeFirstTimeDesignModeOnly()
    {
        if (!DesignModeHelper.IsDesignMode)
        {
            return;
        }

        Common = new ProducerCommonSkinInfo();
        CurrentSkin = new ProducerSingleSkinInfoLight().Initialize(this);
    }
}
