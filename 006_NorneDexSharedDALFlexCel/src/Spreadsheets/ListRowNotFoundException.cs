/*
 * Declares an Exception subclass that adds nothing beyond a parameterless constructor.
 */
using System;

namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets
{
    public class ListRowNotFoundException : Exception
    {
        public ListRowNotFoundException() : base() { }
    }
}
