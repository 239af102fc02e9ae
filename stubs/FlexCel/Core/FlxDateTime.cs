// Stands in for FlexCel's FlxDateTime: conversion between Excel serial dates (1900 or 1904 system) and DateTime,
// handed to NPOI's DateUtil.
using System;
using NPOI.SS.UserModel;

namespace FlexCel.Core
{
    public static class FlxDateTime
    {
        /// <summary>
        /// In the 1900 system serial 1 is 1900-01-01 and serial 60 is Excel's 1900-02-29, which does not exist; it
        /// is read as 1900-03-01.
        /// </summary>
        public static bool TryFromOADate(double serial, bool dates1904, out DateTime result)
        {
            result = default;
            if (!DateUtil.IsValidExcelDate(serial)) return false;
            try
            {
                result = DateUtil.GetJavaDate(serial, dates1904);
                return true;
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

        /// <summary>
        /// False for a date before the date system's start.
        /// </summary>
        public static bool TryToOADate(DateTime value, bool dates1904, out double result)
        {
            result = DateUtil.GetExcelDate(value, dates1904);
            return result >= 0;
        }
    }
}
