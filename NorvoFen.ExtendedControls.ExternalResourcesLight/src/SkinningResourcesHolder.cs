/*
 * Supplies images and byte arrays for the base skinning holder by overriding each of its
 * properties with a getter that reads the matching entry from SkinningResources on first use and
 * keeps it in a private field. Each property has its own backing field. The first read that gets a
 * non-null value stores it, and every later read returns that same object without going back to
 * SkinningResources. No call order is needed: any property can be read first, and fields that are
 * never read stay null. These fields are the only state and are never reset, so a cached object
 * lives as long as the holder does.
 */
using System.Drawing;
using NorvoFen.ExtendedControls.ExternalResourcesBase.ResourcesHolders;
using NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesFiles;

namespace NorvoFen.ExtendedControls.ExternalResourcesLight.ResourcesHolders
{
    // ReSharper disable InconsistentNaming

    public sealed class SkinningResourcesHolder : SkinningResourcesHolderBase
    {
        #region Images

        /// <summary>
        /// Backing caches for the image properties below, all null until their property is first
        /// read. Most suffixes follow the X property numbers, but not all: _i15b backs
        /// LoadingSpinner24PxForHead, and _i72 to _i74 back checkerboard variants. Match a field to
        /// its property by reading the getter, not by its number.
        /// </summary>
        private Image _i01;
        private Image _i02;
        private Image _i03;
        private Image _i04;
        private Image _i05;
        private Image _i06;
        private Image _i07;
        private Image _i08;
        private Image _i09;
        private Image _i10;
        private Image _i11;
        private Image _i12;
        private Image _i13;
        private Image _i14;
        private Image _i15;
        private Image _i15b;
        private Image _i16;
        private Image _i17;
        private Image _i18;
        private Image _i19;
        private Image _i20;
        private Image _i21;
        private Image _i22;
        private Image _i23;
        private Image _i24;
        private Image _i25;
        private Image _i26;
        private Image _i27;
        private Image _i28;
        private Image _i29;
        private Image _i30;
        private Image _i31;
        private Image _i32;
        private Image _i33;
        private Image _i34;
        private Image _i35;
        private Image _i36;
        private Image _i37;
        private Image _i38;
        private Image _i39;
        private Image _i40;
        private Image _i41;
        private Image _i42;
        private Image _i43;
        private Image _i44;
        private Image _i45;
        private Image _i46;
        private Image _i47;
        private Image _i48;
        private Image _i49;
        private Image _i50;
        private Image _i51;
        private Image _i52;
        private Image _i53;
        private Image _i54;
        private Image _i55;
        private Image _i56;
        private Image _i57;
        private Image _i58;
        private Image _i59;
        private Image _i60;
        private Image _i61;
        private Image _i62;
        private Image _i63;
        private Image _i64;
        private Image _i65;
        private Image _i66;
        private Image _i67;
        private Image _i68;
        private Image _i69;
        private Image _i70;
        private Image _i71;
        private Image _i72;
        private Image _i73;
        private Image _i74;

        /// <summary>
        /// The ?? reads the field, and only if it is null evaluates the assignment, whose value is
        /// the freshly loaded image. For example, the first read of X01 finds _i01 null, loads
        /// form_bottom_panel, stores it and returns it; the second read returns _i01 directly. If
        /// the resource yields null, nothing is cached and each read asks the resource again. All
        /// callers share the returned Image, so disposing or altering it changes what later reads
        /// see.
        /// </summary>
        public override Image X01 => _i01 ?? (_i01 = SkinningResources.form_bottom_panel);
        public override Image X02 => _i02 ?? (_i02 = SkinningResources.form_top_panel);
        public override Image X03 => _i03 ?? (_i03 = SkinningResources.pfeil_aktiv);
        public override Image X04 => _i04 ?? (_i04 = SkinningResources.pfeil_hover);
        public override Image X05 => _i05 ?? (_i05 = SkinningResources.small_info_information);
        public override Image X06 => _i06 ?? (_i06 = SkinningResources.varianten_rahmen);
        public override Image X07 => _i07 ?? (_i07 = SkinningResources.varianten_rahmen_selektiert);
        public override Image X08 => _i08 ?? (_i08 = SkinningResources.varianten_rahmen_hover);
        public override Image X09 => _i09 ?? (_i09 = SkinningResources.varianten_rahmen_selektiert_hover);
        public override Image X10 => _i10 ?? (_i10 = SkinningResources.newwebsite_layout_rahmen);
        public override Image X11 => _i11 ?? (_i11 = SkinningResources.newwebsite_layout_rahmen_selektiert);
        public override Image X12 => _i12 ?? (_i12 = SkinningResources.newwebsite_layout_rahmen_hover);
        public override Image X13 => _i13 ?? (_i13 = SkinningResources.newwebsite_layout_rahmen_selektiert_hover);
        /// <summary>
        /// The named spinner properties use the same pattern as the numbered ones and take the
        /// slots _i14 and _i15. The head variant uses the extra field _i15b instead of shifting the
        /// later numbers.
        /// </summary>
        public override Image LoadingSpinner96Px => _i14 ?? (_i14 = SkinningResources.loading_animation_96x96_light_background);
        public override Image LoadingSpinner24Px => _i15 ?? (_i15 = SkinningResources.loading_animation_24x24_light_background);
        public override Image LoadingSpinner24PxForHead => _i15b ?? (_i15b = SkinningResources.loading_animation_24x24_light_background_for_head);
        public override Image X16 => _i16 ?? (_i16 = SkinningResources.separator_header_klein);
        public override Image X17 => _i17 ?? (_i17 = SkinningResources.separator_header_gross);
        public override Image X18 => _i18 ?? (_i18 = SkinningResources.navigate_right);
        public override Image X19 => _i19 ?? (_i19 = SkinningResources.placeholder_image_for_imagelist);
        public override Image X20 => _i20 ?? (_i20 = SkinningResources.sort_asc);
        public override Image X21 => _i21 ?? (_i21 = SkinningResources.sort_desc);
        /// <summary>
        /// The FilterRahmen properties take _i22 to _i24 in place of X22 to X24. The selected-hover
        /// variant right after them keeps the numbered name X25.
        /// </summary>
        public override Image FilterRahmenNormal => _i22 ?? (_i22 = SkinningResources.filter_rahmen_unselektiert);
        public override Image FilterRahmenSelektiert => _i23 ?? (_i23 = SkinningResources.filter_rahmen_selektiert);
        public override Image FilterRahmenHover => _i24 ?? (_i24 = SkinningResources.filter_rahmen_unselektiert_hover);
        public override Image X25 => _i25 ?? (_i25 = SkinningResources.filter_rahmen_selektiert_hover);
        public override Image X26 => _i26 ?? (_i26 = SkinningResources.layoutdesigner_layout_rahmen);
        public override Image X27 => _i27 ?? (_i27 = SkinningResources.layoutdesigner_layout_rahmen_selektiert);
        public override Image X28 => _i28 ?? (_i28 = SkinningResources.layoutdesigner_layout_rahmen_hover);
        public override Image X29 => _i29 ?? (_i29 = SkinningResources.layoutdesigner_layout_rahmen_selektiert_hover);
        public override Image X30 => _i30 ?? (_i30 = SkinningResources.notify_bar_close_hover);
        public override Image X31 => _i31 ?? (_i31 = SkinningResources.notify_bar_close_normal);
        public override Image X32 => _i32 ?? (_i32 = SkinningResources.notify_bar_information);
        public override Image X33 => _i33 ?? (_i33 = SkinningResources.notify_bar_hintergrund_grau);
        public override Image X34 => _i34 ?? (_i34 = SkinningResources.notify_bar_check);
        public override Image X35 => _i35 ?? (_i35 = SkinningResources.notify_bar_hintergrund_green);
        public override Image X36 => _i36 ?? (_i36 = SkinningResources.navigate_down_white);
        public override Image X37 => _i37 ?? (_i37 = SkinningResources.navigate_up_white);
        public override Image X38 => _i38 ?? (_i38 = SkinningResources.branch_listitem_normal);
        public override Image X39 => _i39 ?? (_i39 = SkinningResources.branch_listitem_hover);
        public override Image X40 => _i40 ?? (_i40 = SkinningResources.branch_listitem_selected);
        public override Image X41 => _i41 ?? (_i41 = SkinningResources.cross_circle);
        public override Image X42 => _i42 ?? (_i42 = SkinningResources.question);
        public override Image X43 => _i43 ?? (_i43 = SkinningResources.exclamation);
        public override Image X44 => _i44 ?? (_i44 = SkinningResources.information);
        public override Image X45 => _i45 ?? (_i45 = SkinningResources.maintree_hover_row_normal);
        public override Image X46 => _i46 ?? (_i46 = SkinningResources.maintree_selected_hover);
        public override Image X47 => _i47 ?? (_i47 = SkinningResources.maintree_hover_row_hover);
        public override Image X48 => _i48 ?? (_i48 = SkinningResources.maintree_selected_normal);
        public override Image X49 => _i49 ?? (_i49 = SkinningResources.plus);
        public override Image X50 => _i50 ?? (_i50 = SkinningResources.plus_hover);
        public override Image X51 => _i51 ?? (_i51 = SkinningResources.icon_bearbeiten);
        public override Image X52 => _i52 ?? (_i52 = SkinningResources.icon_bearbeiten_hover);
        public override Image X53 => _i53 ?? (_i53 = SkinningResources.gradient_marker_normal);
        public override Image X54 => _i54 ?? (_i54 = SkinningResources.gradient_marker_hover);
        public override Image X55 => _i55 ?? (_i55 = SkinningResources.gradient_marker_pressed);
        /// <summary>
        /// These four are listed out of field order: CheckerboardSkinned and Checkerboard2Skinned
        /// use _i73 and _i74, Checkerboard uses _i56, and CheckerboardDark uses _i72. If one of
        /// these fields were also given to another getter, the two properties would share one cache
        /// and both return whichever image was loaded first.
        /// </summary>
        public override Image CheckerboardSkinned => _i73 ?? (_i73 = SkinningResources.checkerboard_skinned);
        public override Image Checkerboard2Skinned => _i74 ?? (_i74 = SkinningResources.checkerboard2_skinned);
        public override Image Checkerboard => _i56 ?? (_i56 = SkinningResources.checkerboard);
        public override Image CheckerboardDark => _i72 ?? (_i72 = SkinningResources.checkerboard_dark);
        public override Image X57 => _i57 ?? (_i57 = SkinningResources.gradient_edit);
        public override Image X58 => _i58 ?? (_i58 = SkinningResources.gradient_delete);
        public override Image X59 => _i59 ?? (_i59 = SkinningResources.new_website_varianten_rahmen);
        public override Image X60 => _i60 ?? (_i60 = SkinningResources.new_website_varianten_rahmen_selektiert);
        public override Image X61 => _i61 ?? (_i61 = SkinningResources.new_website_varianten_rahmen_hover);
        public override Image X62 => _i62 ?? (_i62 = SkinningResources.new_website_varianten_rahmen_selektiert_hover);
        public override Image X63 => _i63 ?? (_i63 = SkinningResources.newwebsitenew_layout_rahmen);
        public override Image X64 => _i64 ?? (_i64 = SkinningResources.newwebsitenew_layout_rahmen_selektiert);
        public override Image X65 => _i65 ?? (_i65 = SkinningResources.newwebsitenew_layout_rahmen_hover);
        public override Image X66 => _i66 ?? (_i66 = SkinningResources.newwebsitenew_layout_rahmen_selektiert_hover);
        public override Image X67 => _i67 ?? (_i67 = SkinningResources.notify_bar_hintergrund_yellow);
        public override Image X68 => _i68 ?? (_i68 = SkinningResources.notify_bar_clock_back);
        public override Image X69 => _i69 ?? (_i69 = SkinningResources.navigate_minus_white);
        public override Image X70 => _i70 ?? (_i70 = SkinningResources.navigate_plus_white);
        /// <summary>
        /// Each image field backs exactly one getter, and the highest suffix in use is _i74. A new
        /// image property needs a field that no getter above uses yet.
        /// </summary>
        public override Image X71 => _i71 ?? (_i71 = SkinningResources.notify_bar_hintergrund_rot);


        #endregion

        #region Binary



        /// <summary>
        /// Caches for the byte-array properties. Like the image fields, they start null and hold
        /// the first non-null array returned. The array itself is shared, so a caller that writes
        /// into it changes the bytes every later reader gets.
        /// </summary>
        private byte[] _s01;
        private byte[] _s02;
        private byte[] _s03;
        private byte[] _s04;
        private byte[] _s05;
        private byte[] _s06;
        private byte[] _s07;
        private byte[] _s08;
        private byte[] _s09;
        private byte[] _s10;

        /// <summary>
        /// S01 to S05 map straight to _s01 to _s05.
        /// </summary>
        public override byte[] S01 => _s01 ?? (_s01 = SkinningResources.notify_bar_icon_delete);
        public override byte[] S02 => _s02 ?? (_s02 = SkinningResources.notify_bar_icon_check);
        public override byte[] S03 => _s03 ?? (_s03 = SkinningResources.notify_bar_icon_info);
        public override byte[] S04 => _s04 ?? (_s04 = SkinningResources.notify_bar_icon_restore);
        public override byte[] S05 => _s05 ?? (_s05 = SkinningResources.notify_bar_icon_delete_hover);
        /// <summary>
        /// S06 is backed by _s10, while _s06 to _s09 belong to the message-box properties below.
        /// From here on, field numbers and property names no longer line up.
        /// </summary>
        public override byte[] S06 => _s10 ?? (_s10 = SkinningResources.notify_bar_icon_error);
        /// <summary>
        /// The four message-box properties use _s06 to _s09 in order. MessageBoxImageAsterisk reads
        /// the messagebox_image_information entry, so its property name and resource name differ.
        /// </summary>
        public override byte[] MessageBoxImageHand => _s06 ?? (_s06 = SkinningResources.messagebox_image_hand);
        public override byte[] MessageBoxImageQuestion => _s07 ?? (_s07 = SkinningResources.messagebox_image_question);
        public override byte[] MessageBoxImageExclamation => _s08 ?? (_s08 = SkinningResources.messagebox_image_exclamation);
        public override byte[] MessageBoxImageAsterisk => _s09 ?? (_s09 = SkinningResources.messagebox_image_information);

        #endregion
    }

    // ReSharper restore InconsistentNaming
}
