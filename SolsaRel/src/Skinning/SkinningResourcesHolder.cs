/*
 * Hands out seventy skin images through read-only static properties X01 to X70, each backed by a
 * private static field with the same number. A property returns its field if it is already set.
 * Otherwise it reads the matching SkinningResources property, stores the result in the field and
 * returns it, so later calls skip the resource read. Every caller therefore shares one Image
 * instance per property for the life of the process, and nothing here ever clears or disposes the
 * fields. No call order is required: any property can be read first, and reading one does not load
 * the others.
 */
namespace SolsaRel.Skinning
{
    using System.Drawing;

    /// <summary>
    /// SkinningResourcesHolder
    /// </summary>
    internal static class SkinningResourcesHolder
    {
        /// <summary>
        /// Cache slot for X01. Each _iNN field belongs only to the property XNN with the same
        /// number, and it starts as null, which the getters read as not loaded yet. If two numbers
        /// were crossed, one property would return the image meant for another once the wrong field
        /// had been filled.
        /// </summary>
        private static Image _i01;

        private static Image _i02;

        private static Image _i03;

        private static Image _i04;

        private static Image _i05;

        private static Image _i06;

        private static Image _i07;

        private static Image _i08;

        private static Image _i09;

        private static Image _i10;

        private static Image _i11;

        private static Image _i12;

        private static Image _i13;

        private static Image _i14;

        private static Image _i15;

        private static Image _i16;

        private static Image _i17;

        private static Image _i18;

        private static Image _i19;

        private static Image _i20;

        private static Image _i21;

        private static Image _i22;

        private static Image _i23;

        private static Image _i24;

        private static Image _i25;

        private static Image _i26;

        private static Image _i27;

        private static Image _i28;

        private static Image _i29;

        private static Image _i30;

        private static Image _i31;

        private static Image _i32;

        private static Image _i33;

        private static Image _i34;

        private static Image _i35;

        private static Image _i36;

        private static Image _i37;

        private static Image _i38;

        private static Image _i39;

        private static Image _i40;

        private static Image _i41;

        private static Image _i42;

        private static Image _i43;

        private static Image _i44;

        private static Image _i45;

        private static Image _i46;

        private static Image _i47;

        private static Image _i48;

        private static Image _i49;

        private static Image _i50;

        private static Image _i51;

        private static Image _i52;

        private static Image _i53;

        private static Image _i54;

        private static Image _i55;

        private static Image _i56;

        private static Image _i57;

        private static Image _i58;

        private static Image _i59;

        private static Image _i60;

        private static Image _i61;

        private static Image _i62;

        private static Image _i63;

        private static Image _i64;

        private static Image _i65;

        private static Image _i66;

        private static Image _i67;

        private static Image _i68;

        private static Image _i69;

        private static Image _i70;

        public static Image X01
        {
            // The ?? operator does the lazy load. On the first call _i01 is null, so the
            // assignment runs and its value, the freshly stored image, is returned. On the second
            // call _i01 is already set and SkinningResources is not touched. If the resource
            // property ever yields null, the field stays null and each call repeats the read.
            get { return _i01 ?? (_i01 = SkinningResources.form_bottom_panel); }
        }

        public static Image X02
        {
            get { return _i02 ?? (_i02 = SkinningResources.form_top_panel); }
        }

        public static Image X03
        {
            // X03 and X04 pair the aktiv and hover variants of pfeil. Both stay cached, so
            // alternating between them costs only field reads after each has been read once.
            get { return _i03 ?? (_i03 = SkinningResources.pfeil_aktiv); }
        }

        public static Image X04
        {
            get { return _i04 ?? (_i04 = SkinningResources.pfeil_hover); }
        }

        public static Image X05
        {
            get { return _i05 ?? (_i05 = SkinningResources.small_info_information); }
        }

        public static Image X06
        {
            // X06 to X09 hold the four states of varianten_rahmen in the order plain, selektiert,
            // hover, selektiert_hover. The same four-step order repeats for X10 to X13, X26 to
            // X29, X59 to X62 and X63 to X66. A state offset of 0 to 3 from a set's first number
            // therefore gives the matching property: for example, offset 0 from X10 is the plain
            // frame, and offset 3 is X13, selektiert_hover.
            get { return _i06 ?? (_i06 = SkinningResources.varianten_rahmen); }
        }

        public static Image X07
        {
            get { return _i07 ?? (_i07 = SkinningResources.varianten_rahmen_selektiert); }
        }

        public static Image X08
        {
            get { return _i08 ?? (_i08 = SkinningResources.varianten_rahmen_hover); }
        }

        public static Image X09
        {
            get { return _i09 ?? (_i09 = SkinningResources.varianten_rahmen_selektiert_hover); }
        }

        public static Image X10
        {
            get { return _i10 ?? (_i10 = SkinningResources.newwebsite_layout_rahmen); }
        }

        public static Image X11
        {
            get { return _i11 ?? (_i11 = SkinningResources.newwebsite_layout_rahmen_selektiert); }
        }

        public static Image X12
        {
            get { return _i12 ?? (_i12 = SkinningResources.newwebsite_layout_rahmen_hover); }
        }

        public static Image X13
        {
            get { return _i13 ?? (_i13 = SkinningResources.newwebsite_layout_rahmen_selektiert_hover); }
        }

        public static Image X14
        {
            // X14 and X15 differ only in size, 96x96 and 24x24 as the resource names state. Each
            // is cached separately, so reading one never loads the other.
            get { return _i14 ?? (_i14 = SkinningResources.loading_animation_96x96_light_background); }
        }

        public static Image X15
        {
            get { return _i15 ?? (_i15 = SkinningResources.loading_animation_24x24_light_background); }
        }

        public static Image X16
        {
            get { return _i16 ?? (_i16 = SkinningResources.separator_header_klein); }
        }

        public static Image X17
        {
            get { return _i17 ?? (_i17 = SkinningResources.separator_header_gross); }
        }

        public static Image X18
        {
            get { return _i18 ?? (_i18 = SkinningResources.navigate_right); }
        }

        public static Image X19
        {
            get { return _i19 ?? (_i19 = SkinningResources.placeholder_image_for_imagelist); }
        }

        public static Image X20
        {
            get { return _i20 ?? (_i20 = SkinningResources.sort_asc); }
        }

        public static Image X21
        {
            get { return _i21 ?? (_i21 = SkinningResources.sort_desc); }
        }

        public static Image X22
        {
            // X22 to X25 follow the same four-step order as the rahmen sets, with unselektiert in
            // the plain slot: unselektiert, selektiert, unselektiert_hover, selektiert_hover.
            get { return _i22 ?? (_i22 = SkinningResources.filter_rahmen_unselektiert); }
        }

        public static Image X23
        {
            get { return _i23 ?? (_i23 = SkinningResources.filter_rahmen_selektiert); }
        }

        public static Image X24
        {
            get { return _i24 ?? (_i24 = SkinningResources.filter_rahmen_unselektiert_hover); }
        }

        public static Image X25
        {
            get { return _i25 ?? (_i25 = SkinningResources.filter_rahmen_selektiert_hover); }
        }

        public static Image X26
        {
            get { return _i26 ?? (_i26 = SkinningResources.layoutdesigner_layout_rahmen); }
        }

        public static Image X27
        {
            get { return _i27 ?? (_i27 = SkinningResources.layoutdesigner_layout_rahmen_selektiert); }
        }

        public static Image X28
        {
            get { return _i28 ?? (_i28 = SkinningResources.layoutdesigner_layout_rahmen_hover); }
        }

        public static Image X29
        {
            get { return _i29 ?? (_i29 = SkinningResources.layoutdesigner_layout_rahmen_selektiert_hover); }
        }

        public static Image X30
        {
            // X30 lists the hover close picture before the normal one at X31, the reverse of most
            // pairs in this class, so the number order is not a reliable guide to which state is
            // which.
            get { return _i30 ?? (_i30 = SkinningResources.notify_bar_close_hover); }
        }

        public static Image X31
        {
            get { return _i31 ?? (_i31 = SkinningResources.notify_bar_close_normal); }
        }

        public static Image X32
        {
            get { return _i32 ?? (_i32 = SkinningResources.notify_bar_information); }
        }

        public static Image X33
        {
            get { return _i33 ?? (_i33 = SkinningResources.notify_bar_hintergrund_grau); }
        }

        public static Image X34
        {
            get { return _i34 ?? (_i34 = SkinningResources.notify_bar_check); }
        }

        public static Image X35
        {
            // X33, X35 and X67 are the grau, green and yellow notify bar backgrounds, which are
            // not numbered next to each other. X32 and X34 are the information and check pictures
            // that sit between them.
            get { return _i35 ?? (_i35 = SkinningResources.notify_bar_hintergrund_green); }
        }

        public static Image X36
        {
            get { return _i36 ?? (_i36 = SkinningResources.navigate_down_white); }
        }

        public static Image X37
        {
            get { return _i37 ?? (_i37 = SkinningResources.navigate_up_white); }
        }

        public static Image X38
        {
            get { return _i38 ?? (_i38 = SkinningResources.branch_listitem_normal); }
        }

        public static Image X39
        {
            // X38 to X40 give a three-state set for branch_listitem in the order normal, hover,
            // selected, with no combined selected-and-hover picture.
            get { return _i39 ?? (_i39 = SkinningResources.branch_listitem_hover); }
        }

        public static Image X40
        {
            get { return _i40 ?? (_i40 = SkinningResources.branch_listitem_selected); }
        }

        public static Image X41
        {
            get { return _i41 ?? (_i41 = SkinningResources.cross_circle); }
        }

        public static Image X42
        {
            get { return _i42 ?? (_i42 = SkinningResources.question); }
        }

        public static Image X43
        {
            get { return _i43 ?? (_i43 = SkinningResources.exclamation); }
        }

        public static Image X44
        {
            get { return _i44 ?? (_i44 = SkinningResources.information); }
        }

        public static Image X45
        {
            // X45 to X48 are not in state order: X45 is hover_row_normal, X46 selected_hover, X47
            // hover_row_hover and X48 selected_normal. Picking by position alone would therefore
            // pair the wrong normal and hover pictures.
            get { return _i45 ?? (_i45 = SkinningResources.maintree_hover_row_normal); }
        }

        public static Image X46
        {
            get { return _i46 ?? (_i46 = SkinningResources.maintree_selected_hover); }
        }

        public static Image X47
        {
            get { return _i47 ?? (_i47 = SkinningResources.maintree_hover_row_hover); }
        }

        public static Image X48
        {
            get { return _i48 ?? (_i48 = SkinningResources.maintree_selected_normal); }
        }

        public static Image X49
        {
            // X49/X50 and X51/X52 are normal and hover pairs for plus and icon_bearbeiten. X53 to
            // X55 extend that to three states (normal, hover and pressed) for gradient_marker.
            get { return _i49 ?? (_i49 = SkinningResources.plus); }
        }

        public static Image X50
        {
            get { return _i50 ?? (_i50 = SkinningResources.plus_hover); }
        }

        public static Image X51
        {
            get { return _i51 ?? (_i51 = SkinningResources.icon_bearbeiten); }
        }

        public static Image X52
        {
            get { return _i52 ?? (_i52 = SkinningResources.icon_bearbeiten_hover); }
        }

        public static Image X53
        {
            get { return _i53 ?? (_i53 = SkinningResources.gradient_marker_normal); }
        }

        public static Image X54
        {
            get { return _i54 ?? (_i54 = SkinningResources.gradient_marker_hover); }
        }

        public static Image X55
        {
            get { return _i55 ?? (_i55 = SkinningResources.gradient_marker_pressed); }
        }

        public static Image X56
        {
            // The checkerboard image is a single shared instance like every other here. A caller
            // that disposed it would leave the cached field pointing at a disposed object for all
            // later callers.
            get { return _i56 ?? (_i56 = SkinningResources.checkerboard); }
        }

        public static Image X57
        {
            // X57 and X58 are the edit and delete pictures numbered right after the
            // gradient_marker states and the checkerboard.
            get { return _i57 ?? (_i57 = SkinningResources.gradient_edit); }
        }

        public static Image X58
        {
            get { return _i58 ?? (_i58 = SkinningResources.gradient_delete); }
        }

        public static Image X59
        {
            get { return _i59 ?? (_i59 = SkinningResources.new_website_varianten_rahmen); }
        }

        public static Image X60
        {
            get { return _i60 ?? (_i60 = SkinningResources.new_website_varianten_rahmen_selektiert); }
        }

        public static Image X61
        {
            get { return _i61 ?? (_i61 = SkinningResources.new_website_varianten_rahmen_hover); }
        }

        public static Image X62
        {
            get { return _i62 ?? (_i62 = SkinningResources.new_website_varianten_rahmen_selektiert_hover); }
        }

        public static Image X63
        {
            get { return _i63 ?? (_i63 = SkinningResources.newwebsitenew_layout_rahmen); }
        }

        public static Image X64
        {
            get { return _i64 ?? (_i64 = SkinningResources.newwebsitenew_layout_rahmen_selektiert); }
        }

        public static Image X65
        {
            get { return _i65 ?? (_i65 = SkinningResources.newwebsitenew_layout_rahmen_hover); }
        }

        public static Image X66
        {
            get { return _i66 ?? (_i66 = SkinningResources.newwebsitenew_layout_rahmen_selektiert_hover); }
        }

        public static Image X67
        {
            get { return _i67 ?? (_i67 = SkinningResources.notify_bar_hintergrund_yellow); }
        }

        public static Image X68
        {
            // X68 to X70 are single pictures with no state variants. X69 and X70 join X36 and X37
            // to complete the white navigate set of down, up, minus and plus, split across two
            // number ranges.
            get { return _i68 ?? (_i68 = SkinningResources.clock_back); }
        }

        public static Image X69
        {
            get { return _i69 ?? (_i69 = SkinningResources.navigate_minus_white); }
        }

        public static Image X70
        {
            get { return _i70 ?? (_i70 = SkinningResources.navigate_plus_white); }
        }
    }
}
