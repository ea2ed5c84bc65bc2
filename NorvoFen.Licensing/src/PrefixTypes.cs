/*
 * Numbers the license prefixes consecutively, from 0 for Unlicensed through 11 for Individual.
 */
namespace NorvoFen.Licensing
{
  public enum PrefixTypes
  {
    Unlicensed = 0,
    ZP11F = 1,
    ZP11X = 2,
    ZP11B = 3,
    ZP11T = 4,
    ZP11P = 5,
    ZP11L = 6,
    ZP11E = 7,
    ZP11M = 8,
    TE11X = 9,
    TE11M = 10,
    Individual = 11,
  }
}
