// Stands in for FlexCel's FlxDateTime: conversion between Excel serial dates (1900 or 1904 system) and DateTime.
using System;

namespace FlexCel.Core
{
    public static class FlxDateTime
    {
        // Serial numbers run up to 9999-12-31 in the 1900 system.
        private const double MaxSerial = 2958465.99999999;
        private const int Days1904 = 1462;

        /// <summary>
        /// In the 1900 system serial 1 is 1900-01-01 and serial 60 is Excel's 1900-02-29, which does not exist; it
        /// is read as 1900-03-01.
        /// </summary>
        public static bool TryFromOADate(double serial, bool dates1904, out DateTime result)
        {
            result = default;
            if (dates1904) serial += Days1904;
            if (double.IsNaN(serial) || serial < 0 || serial > MaxSerial + Days1904) return false;
            if (!dates1904 && serial < 61) serial += 1;
            try
            {
                result = DateTime.FromOADate(serial);
                return result.Year <= 9999;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        public static DateTime FromOADate(double serial, bool dates1904)
        {
            if (!TryFromOADate(serial, dates1904, out var result))
                throw new ArgumentOutOfRangeException(nameof(serial));
            return result;
        }

        public static bool TryToOADate(DateTime value, bool dates1904, out double result)
        {
            result = value.ToOADate();
            if (!dates1904 && result < 61) result -= 1;
            if (dates1904) result -= Days1904;
            return result >= 0;
        }
    }
}
