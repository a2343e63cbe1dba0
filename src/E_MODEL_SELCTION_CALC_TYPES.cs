/*
 * Enum with three values: none, Icu and Ics calculation.
 */
namespace TelroVia {
  public enum E_MODEL_SELCTION_CALC_TYPES {
    E_NONE,
    E_ICU,
    E_ICS,
  }
}
