/*
 * Int32-backed link states; zero is Unspecified, the default of any uninitialized LinkState value.
 */
using System;

internal enum LinkState : Int32
{
    Unspecified = 0,
    Primary = 1,
    Secondary = 2,
}
