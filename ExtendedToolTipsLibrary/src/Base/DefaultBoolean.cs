/*
 * A three-state flag with True, False and a separate Default value.
 */
namespace ExtendedToolTipsLibrary.Base {
    public enum DefaultBoolean {
        True,
        False,
        Default
    }
}
