namespace NorneDex.Native.Application.Constants
{
    public static class FontIcons
    {
        public const string Circle = "\uf111";
        public const string PlusCircle = "\uf055";
        public const string MinusCircle = "\uf056";
        public const string EditorArrowLeft = "\uF137";
        public const string EditorArrowRight = "\uF138";
        /// <summary>
        /// The mixed-case escape is still U+EA40; it is a different character from SymbolArrowLeft
        /// and EditorArrowLeft.
        /// </summary>
        public const string ArrowLeft = "\ueA40";
        public const string AngleLeft = "\uf104";
        public const string ChevronLeft = "\ue912";
        public const string ChevronRight = "\ue913";
        public const string Cross = "\ue75e";
        public const string Options = "\ue908";
        public const string MoreVert = "\ue605";
        public const string Gear = "\ue631";
        public const string Lock = "\ue627";
        public const string Unlock = "\ue915";
        public const string Folder = "\ue64e";
        public const string AdditableTiles = "\ue916";
        public const string List = "\ue757";
        public const string Checkbox = "\ue619";
        public const string CheckboxBlank = "\ue61a";
        public const string Calendar = "\ue692";
        /// <summary>
        /// Icon45 holds this same character, so both names render alike in any font.
        /// </summary>
        public const string Sync = "\ue721";
        /// <summary>
        /// Share, Share2 and Share3 are three different characters.
        /// </summary>
        public const string Share = "\ue754";
        /// <summary>
        /// Icon20 holds this same character; StarFilled and Star are two further, different
        /// characters.
        /// </summary>
        public const string StarOutline = "\ue61d";
        public const string StarFilled = "\ue61b";
        public const string Trash = "\ue63a";
        public const string Expand = "\ue769";
        public const string Shrink = "\ue76a";
        public const string Comment = "\ue6ab";
        public const string Clock = "\ue729";
        public const string File = "\ue64d";
        public const string Warning = "\ue76d";
        public const string Equalizer = "\ue901";
        public const string CloudUpload = "\ue621";
        public const string CloudDownload = "\ue622";
        public const string Icons = "\ue6f5";
        public const string Share2 = "\ue753";
        public const string PieChart = "\ue6ba";
        public const string ChartGrowth = "\ue6bd";
        public const string ArrowUp = "\uea3a";
        public const string ArrowDown = "\uea3e";
        public const string ArrowRight = "\uEA3C";
        public const string Edit = "\ue60b";
        /// <summary>
        /// Save and FloppyDisk are different characters.
        /// </summary>
        public const string FloppyDisk = "\ue64b";
        /// <summary>
        /// Add, Plus and PlusCircle are three different characters.
        /// </summary>
        public const string Add = "\ue615";
        public const string Home2 = "\ue608";
        public const string InfoOutline = "\ue900";
        public const string Menu = "\ue606";
        /// <summary>
        /// Left, AngleLeft, ChevronLeft, ArrowLeft, EditorArrowLeft and SymbolArrowLeft are six
        /// different characters, so the name alone does not say which left arrow is meant.
        /// </summary>
        public const string Left = "\ue761";
        public const string Link = "\ue74b";
        public const string Envelope = "\ue641";
        public const string CircleCheckmark = "\ue770";
        public const string Plus = "\uf067";
        public const string SortAlphaAsc = "\uf15d";
        public const string Barcode = "\ue685";
        public const string Photo = "\ue66e";
        public const string Undo = "\ue71f";
        public const string CheckMark = "\ue914";
        public const string Search = "\ue907";
        public const string ExportPdf = "\ue922";
        public const string Filter = "\uf0b0";
        public const string SymbolArrowUp = "\ue763";
        public const string SymbolArrowDown = "\ue764";
        public const string SymbolArrowRight = "\ue766";
        public const string SymbolArrowLeft = "\ue765";
        /// <summary>
        /// Apart from Icon20 and Icon45, these numbered entries share no value with any other
        /// constant here.
        /// </summary>
        public const string Icon29 = "\ue734";
        public const string Icon30 = "\ue72e";
        public const string Icon20 = "\ue61d";
        public const string Icon21 = "\ue76f";
        public const string Icon45 = "\ue721";
        public const string Icon46 = "\ue64c";
        public const string Icon47 = "\ue646";
        public const string Chat = "\ue909";
        public const string Export = "\ue90a";
        /// <summary>
        /// Home and Home2 differ, as do History and TabHistory; check the value before swapping one
        /// name for another.
        /// </summary>
        public const string Home = "\ue90b";
        public const string Refresh = "\ue90c";
        public const string Reset = "\ue90d";
        public const string Save = "\ue90e";
        public const string Share3 = "\ue90f";
        public const string Star = "\ue910";
        public const string Upload = "\ue911";
        public const string Question = "\ue921";
        public const string TabHistory = "\ue918";
        public const string TabAll = "\ue917";
        public const string TabHubs = "\ue91a";
        public const string TabFavorites = "\ue91b";
        public const string Hubs = "\ue91f";
        public const string History = "\ue91e";
        public const string About = "\ue91c";
        /// <summary>
        /// These uppercase escapes equal the lowercase form of the same code point.
        /// </summary>
        public const string Settings = "\uE920";
        public const string DoubleChevron = "\uE91D";
        public const string Fullscreen = "\ue923";
    }
}
