/*
 * Storage size units from Byte to Petabyte, numbered 1 to 6 in order of increasing size.
 */
using System;

namespace Pelremex.Entities.Basic.Enums
{
    public enum TypeStorage
    {
        Byte = 1,
        Kilobyte = 2,
        Megabyte = 3,
        Gigabyte = 4,
        Terabyte = 5,
        Petabyte = 6,
    }

}
