/*
 * Declares an internal enumeration with the three members e1, e2 and e3.
 */
namespace XMLManagers
{
  internal enum EnumTest
  {
    e1,
    e2,
    e3,
  }
}
