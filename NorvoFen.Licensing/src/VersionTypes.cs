/*
 * Numbers the license editions from 1; Professional, Enterprise and Manufacturer are 8, 16 and 32,
 * and Individual is 153.
 */
using NorvoFen.Licensing.Properties;

namespace NorvoFen.Licensing
{
  public enum VersionTypes
  {
    Unlicensed = 1,
    Freeware = 2,
    Express = 3,
    Business = 4,
    Team = 5,
    Premium = 6,
    Professional = 8,
    Enterprise = 16,
    Manufacturer = 32,
    Individual = 153
  }
}
