/*
 * Wraps the FlexCel XlsFile type behind the IWorkbook service contract: it creates blank
 * workbooks, opens spreadsheet or CSV streams, and turns a cell's Excel data-validation rule into
 * a ValidationModel with a validator. Every create and load path builds an XlsFile, can switch it
 * to manual recalculation, and hands it to the overridable CreateWorkbook factory. The validation
 * and histogram calls accept only XlsFileWorkbook instances and work on the XlsFile inside them.
 * Cell coordinates arrive zero-based in SheetCell and are shifted by one before each XlsFile call.
 * GetValidationModel changes the workbook's active sheet for the lookup and restores it
 * afterwards, and custom validators overwrite the validated cell for each check and then write the
 * old value back.
 */
namespace NorneDex.Shared.DAL.FlexCel.Spreadsheets
{
    using NodaTime;

    using global::FlexCel.Core;
    using global::FlexCel.XlsAdapter;

    using NorneDex.Shared.DAL.Spreadsheets;
    using NorneDex.Shared.DAL.Spreadsheets.Validation;
    using NorneDex.Shared.DAL.Spreadsheets.Validation.Validators;
    using NorneDex.Shared.DAL.FlexCel.Spreadsheets.Validation.Validators;
    using NorneDex.Shared.DAL.FlexCel.Utils;

    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using NorneDex.Shared.DAL.FlexCel.Spreadsheets.Enumerables;

    /// <summary>
    /// Holds no instance fields; all state lives in the XlsFile objects passed through, so one
    /// instance can serve any number of workbooks.
    /// </summary>
    public class XlsFileWorkbookService : IWorkbookService
    {
        /// <summary>
        /// Gets the single instance of <see cref="IWorkbookService" />.
        /// </summary>
        public static IWorkbookService Instance { get; } = new XlsFileWorkbookService();

        /// <summary>
        /// Point where an opened XlsFile becomes an IWorkbook, used by every create and load
        /// method, so overriding it changes the wrapper for all of them. An override that returns
        /// anything other than an XlsFileWorkbook will be rejected later by GetValidationModel and
        /// CalculateValueHistogram.
        /// </summary>
        protected virtual IWorkbook CreateWorkbook(XlsFile file)
        {
            return new XlsFileWorkbook(file);
        }

        /// <summary>
        /// Builds an empty workbook. With disableAutoRecalc the file is put into manual
        /// recalculation and IgnoreFormulaText is set, the same pair of settings LoadWorkbook
        /// applies.
        /// </summary>
        public IWorkbook CreateWorkbook(bool disableAutoRecalc = false)
        {
            var file = new XlsFile();

            if (disableAutoRecalc)
            {
                file.RecalcMode = TRecalcMode.Manual;
                file.IgnoreFormulaText = true;
            }

            // Only blank workbooks get Xlsx as their default format; the load methods do not set
            // it.
            file.DefaultFileFormat = TFileFormats.Xlsx;

            return CreateWorkbook(file);
        }


        /// <summary>
        /// Opens an Excel file from a stream. A null stream throws ArgumentNullException, and the
        /// recalculation settings are put on the XlsFile before Open is called.
        /// </summary>
        public IWorkbook LoadWorkbook(Stream file, bool disableAutoRecalc = false)
        {
            if (file == null)
            {
                throw new ArgumentNullException(nameof(file));
            }

            // A non-seekable stream is copied into memory and the method calls itself with the
            // copy, which then takes the seekable path below; the copy is rewound first because
            // CopyTo leaves its position at the end.
            if (!file.CanSeek)
            {
                using (var buffer = new MemoryStream())
                {
                    file.CopyTo(buffer);
                    buffer.Seek(0, SeekOrigin.Begin);

                    return this.LoadWorkbook(buffer, disableAutoRecalc);
                }
            }

            var xlsFile = new XlsFile();

            if (disableAutoRecalc)
            {
                xlsFile.RecalcMode = TRecalcMode.Manual;
                xlsFile.IgnoreFormulaText = true;
            }

            xlsFile.Open(file);

            return CreateWorkbook(xlsFile);
        }

        /// <summary>
        /// Loads delimited text. The whole stream is copied into memory even when it can seek,
        /// because it is read twice: once to guess the delimiter and once by XlsFile.Open.
        /// </summary>
        public IWorkbook LoadWorkbookFromCsv(Stream file)
        {
            if (file == null)
            {
                throw new ArgumentNullException(nameof(file));
            }

            using (var buffer = new MemoryStream())
            {
                file.CopyTo(buffer);
                buffer.Seek(0, SeekOrigin.Begin);

                // Samples at most the first 10 rows, choosing among comma, semicolon and tab; the
                // result is '\0' if none of them appears outside quotes.
                var separator = this.DetectCsvDelimiter(new StreamReader(buffer), 10, new char[] { ',', ';', '\t' });
                // The StreamReader advanced the shared buffer while sampling, so it must be
                // rewound or Open would start partway through the data.
                buffer.Seek(0, SeekOrigin.Begin);

                XlsFile xlsFile = new XlsFile();
                xlsFile.Open(buffer, TFileFormats.Text, separator, 1, 1, null);

                return CreateWorkbook(xlsFile);
            }
        }

        /// <summary>
        /// Extracts the sheet part of a cell address through TCellAddress.TryParseSheet, discarding
        /// the parse's second output. Null throws ArgumentNullException and text that cannot be
        /// parsed throws ArgumentException naming the address.
        /// </summary>
        public string GetSheetName(string address)
        {
            if (address == null)
            {
                throw new ArgumentNullException(nameof(address));
            }

            if (!TCellAddress.TryParseSheet(address, out var sheetName, out string _))
            {
                throw new ArgumentException("Sheet could not be parsed from address: " + address, nameof(address));
            }

            return sheetName;
        }

        /// <summary>
        /// Counts each candidate separator over the first rowCount rows, skipping any inside
        /// double-quoted fields, and returns the candidate with the highest count. Ties go to the
        /// earliest entry in separators because IndexOf finds the first maximum. For example, the
        /// row a;b,c;d gives semicolon 2 and comma 1, so ';' wins, and the row "x,y";z counts only
        /// the semicolon.
        /// </summary>
        private char DetectCsvDelimiter(TextReader reader, int rowCount, IList<char> separators)
        {
            // Parallel to separators: counters[k] is how often separators[k] was seen.
            IList<int> counters = new int[separators.Count];

            int character;
            int row = 0;
            // True between an opening quote and its closing quote; newlines and separators in that
            // span are not counted.
            bool insideString = false;
            // True at the start of input, right after a counted newline and right after a
            // separator, meaning a field is just beginning; only then can a quote open a string,
            // so a quote in the middle of a field such as ab"c is read as data.
            bool endOfMeaningfulData = true;

            while (row < rowCount)
            {
                character = reader.Read();

                switch (character)
                {
                    // End of input stops the loop even if fewer than rowCount rows were seen.
                    case -1: // EOF
                        row = rowCount;
                        break;

                    // Only an unquoted newline ends a row; continue skips the reset below so the
                    // next field is marked as starting. A carriage return falls to the default
                    // branch and is not a candidate, so CRLF input counts rows the same way.
                    case '\n': // new row
                        if (!insideString)
                        {
                            row++;
                            endOfMeaningfulData = true;
                            continue;
                        }

                        break;

                    // Inside a string, a doubled quote is an escaped quote and both characters are
                    // consumed, while a single quote closes the string. Outside a string, a quote
                    // opens one only at a field start.
                    case '"':
                        if (insideString)
                        {
                            if (reader.Peek() == '"')
                            {
                                reader.Read();
                            }
                            else
                            {
                                insideString = false;
                            }
                        }
                        else if (endOfMeaningfulData)
                        {
                            insideString = true;
                        }

                        break;

                    default:
                        // Any other character can count as a separator only outside strings; a
                        // match bumps its counter and, through continue, keeps the field-start
                        // flag set for the next character.
                        if (!insideString)
                        {
                            int separatorIndex = separators.IndexOf((char)character);
                            if (separatorIndex != -1)
                            {
                                counters[separatorIndex]++;
                                endOfMeaningfulData = true;
                                continue;
                            }
                        }

                        break;
                }

                // Any character that did not continue above, including an opening quote or
                // ordinary data, means the field has begun.
                if (endOfMeaningfulData)
                {
                    endOfMeaningfulData = false;
                }
            }

            // '\0' signals that no candidate appeared at all, as with single-column data or empty
            // input.
            int maxCount = counters.Max();
            return maxCount == 0 ? '\0' : separators[counters.IndexOf(maxCount)];
        }

        /// <summary>
        /// Parse a Microsoft Excel file into <see cref="IWorkbook" />.
        /// </summary>
        /// <param name="bytes">The bytes to parse.</param>
        /// <returns>An <see cref="IWorkbook" /> containing the contents of Excel file.</returns>
        public IWorkbook ParseXlsFile(byte[] bytes)
        {
            // Wraps the bytes in a stream and loads them with automatic recalculation left on.
            using (MemoryStream buffer = new MemoryStream(bytes))
            {
                return this.LoadWorkbook(buffer);
            }
        }

        /// <summary>
        /// Reads the data-validation rule of one cell and turns it into a ValidationModel, or
        /// returns null when the cell has no rule or allows any value. A spreadsheet that is not an
        /// XlsFileWorkbook throws ArgumentException.
        /// </summary>
        public ValidationModel GetValidationModel(SheetCell cell, IWorkbook spreadsheet)
        {
            if (spreadsheet == null)
            {
                throw new ArgumentNullException(nameof(spreadsheet));
            }

            if (!(spreadsheet is XlsFileWorkbook))
            {
                throw new ArgumentException("spreadsheet must be " + nameof(XlsFileWorkbook));
            }

            var xls = ((XlsFileWorkbook)spreadsheet).Xls;
            // Saved so the finally block can put the caller's active sheet back, whether the
            // method returns or throws.
            int activeSheet = xls.ActiveSheet;

            try
            {
                // The validation lookup takes only row and column, so the target sheet is selected
                // through ActiveSheet first; all three zero-based SheetCell coordinates become
                // one-based here, so sheet 0, row 0, column 0 is read at sheet 1, row 1, column 1.
                xls.ActiveSheet = cell.Sheet + 1;
                var validation = xls.GetDataValidation(cell.Row + 1, cell.Column + 1);

                // AnyValue is treated like having no rule, so callers get null rather than a model
                // without a real constraint.
                if (validation == null || validation.ValidationType == TDataValidationDataType.AnyValue)
                {
                    return null;
                }

                // The properties are built in declaration order, so an unknown error icon throws
                // from GetValidationStyle before any validator is built.
                var model = new ValidationModel
                {
                    Style = this.GetValidationStyle(validation),
                    InfoMessage = this.GetInfoMessage(validation),
                    ErrorMessage = this.GetErrorMessage(validation),
                    Validator = this.GetValidator(validation, cell, xls),
                };

                if (model.Validator == null)
                {
                    throw new NotImplementedException(
                        $"No validator for Excel validation '{validation.ValidationType}' found.");
                }

                return model;
            }
            finally
            {
                xls.ActiveSheet = activeSheet;
            }
        }

        /// <summary>
        /// Maps the error-box icon to a ValidationModelStyles value. When the error box is not
        /// shown the style is None whatever the icon is; an icon other than Information, Stop or
        /// Warning throws NotImplementedException.
        /// </summary>
        private ValidationModelStyles GetValidationStyle(TDataValidationInfo validation)
        {
            if (validation == null)
            {
                throw new ArgumentNullException(nameof(validation));
            }

            var model = ValidationModelStyles.None;

            if (validation.ShowErrorBox)
            {
                switch (validation.ErrorIcon)
                {
                    case TDataValidationIcon.Information:
                        model = ValidationModelStyles.Information;
                        break;

                    case TDataValidationIcon.Stop:
                        model = ValidationModelStyles.Stop;
                        break;

                    case TDataValidationIcon.Warning:
                        model = ValidationModelStyles.Warning;
                        break;

                    default:
                        throw new NotImplementedException($"Excel validation style '{validation.ErrorIcon}' not implemented");
                }
            }

            return model;
        }

        /// <summary>
        /// Returns the input prompt only when the input box is shown and at least one of caption or
        /// text is non-empty, with an empty part turned into null. For example, caption "" with
        /// text "Enter a code" gives Title null and Text "Enter a code", while both empty give no
        /// message at all.
        /// </summary>
        private ValidationModelMessage GetInfoMessage(TDataValidationInfo validation)
        {
            if (validation == null)
            {
                throw new ArgumentNullException(nameof(validation));
            }

            if (validation.ShowInputBox)
            {
                if (!string.IsNullOrEmpty(validation.InputBoxCaption) || !string.IsNullOrEmpty(validation.InputBoxText))
                {
                    return new ValidationModelMessage
                    {
                        Title = !string.IsNullOrEmpty(validation.InputBoxCaption) ? validation.InputBoxCaption : null,
                        Text = !string.IsNullOrEmpty(validation.InputBoxText) ? validation.InputBoxText : null
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// Same rules as GetInfoMessage, applied to the error box's caption and text.
        /// </summary>
        private ValidationModelMessage GetErrorMessage(TDataValidationInfo validation)
        {
            if (validation == null)
            {
                throw new ArgumentNullException(nameof(validation));
            }

            if (validation.ShowErrorBox)
            {
                if (!string.IsNullOrEmpty(validation.ErrorBoxCaption) || !string.IsNullOrEmpty(validation.ErrorBoxText))
                {
                    return new ValidationModelMessage
                    {
                        Title = !string.IsNullOrEmpty(validation.ErrorBoxCaption) ? validation.ErrorBoxCaption : null,
                        Text = !string.IsNullOrEmpty(validation.ErrorBoxText) ? validation.ErrorBoxText : null
                    };
                }
            }

            return null;
        }

        /// <summary>
        /// Dispatches on the validation type: lists and custom formulas get their own builders, the
        /// five number, date, time and text-length types share the interval builder, and any other
        /// type throws NotImplementedException.
        /// </summary>
        private IValidator GetValidator(TDataValidationInfo validation, SheetCell cell, XlsFile xls)
        {
            if (validation == null)
            {
                throw new ArgumentNullException(nameof(validation));
            }

            if (xls == null)
            {
                throw new ArgumentNullException(nameof(xls));
            }

            switch (validation.ValidationType)
            {
                case TDataValidationDataType.List:
                    return this.GetListValidator(validation, cell, xls);

                case TDataValidationDataType.Custom:
                    return this.GetCustomValidator(validation, cell, xls);

                case TDataValidationDataType.Decimal:
                case TDataValidationDataType.Date:
                case TDataValidationDataType.Time:
                case TDataValidationDataType.TextLenght:
                case TDataValidationDataType.WholeNumber:
                    return this.GetIntervalValidator(validation, cell, xls);

                default:
                    throw new NotImplementedException($"Excel validation type '{validation.ValidationType}' not implemented");
            }
        }

        /// <summary>
        /// Builds a PickListValidator from either an inline list or a range reference held in
        /// FirstFormula.
        /// </summary>
        private IValidator GetListValidator(TDataValidationInfo validation, SheetCell cell, XlsFile xls)
        {
            if (validation == null)
            {
                throw new ArgumentNullException(nameof(validation));
            }

            if (validation.ValidationType != TDataValidationDataType.List)
            {
                throw new ArgumentOutOfRangeException(nameof(validation));
            }

            if (xls == null)
            {
                throw new ArgumentNullException(nameof(xls));
            }

            // A new wrapper over the same XlsFile, used to evaluate the range relative to the
            // validated cell.
            var sheet = new XlsFileWorkbook(xls);

            var list = new List<object>();

            // When empty cells are allowed, null joins the allowed values so a blank entry passes
            // the pick list.
            if (validation.IgnoreEmptyCells)
            {
                list.Add(null);
            }

            if (validation.ExplicitList)
            {
                try
                {
                    var formula = validation.FirstFormula;
                    // The inline list is recalculated as an expression and its string result is
                    // split on '\0', dropping blank or whitespace-only entries. Any failure here,
                    // including a result that is not a string, surfaces as a plain Exception
                    // carrying the original message.
                    var formulaResult = (string)xls.RecalcExpression(formula, true);
                    var outputList = formulaResult
                        .Split(new[] { '\0' })
                        .Where(v => !string.IsNullOrWhiteSpace(v));

                    list.AddRange(outputList);
                }
                catch (Exception ex)
                {
                    throw new Exception("Could not parse validation list: " + ex.Message);
                }
            }
            else
            {
                // A range-based list is evaluated relative to the validated cell and its values
                // are read through XlsFileEnumerableAdapter.
                var evaluatedExpression = sheet.EvaluateRangeExpression(cell, validation.FirstFormula);
                var workbookAdapter = new XlsFileEnumerableAdapter(evaluatedExpression, xls);
                var outputList = workbookAdapter.GetValues();
                list.AddRange(outputList);
            }

            // Distinct leaves each allowed value, and at most one null, in the final array even
            // when the list or range repeats entries.
            return new PickListValidator(list.Distinct().ToArray());
        }

        /// <summary>
        /// Builds an interval validator in three steps: evaluate both formulas relative to the
        /// cell, map the Excel condition onto bounds, then convert the bounds to the type the
        /// validation type needs.
        /// </summary>
        private IValidator GetIntervalValidator(TDataValidationInfo validation, SheetCell cell, XlsFile xls)
        {
            if (validation == null)
            {
                throw new ArgumentNullException(nameof(validation));
            }

            if (xls == null)
            {
                throw new ArgumentNullException(nameof(xls));
            }

            var sheet = new XlsFileWorkbook(xls);
            object leftFormula = null, rightFormula = null;

            try
            {
                // An empty formula leaves its side null, which later becomes a missing bound;
                // evaluation errors are rewrapped as SpreadsheetInterpretationException.
                if (!string.IsNullOrEmpty(validation.FirstFormula))
                {
                    leftFormula = sheet.EvaluateExpression(cell, validation.FirstFormula);
                }

                if (!string.IsNullOrEmpty(validation.SecondFormula))
                {
                    rightFormula = sheet.EvaluateExpression(cell, validation.SecondFormula);
                }
            }
            catch (Exception ex)
            {
                throw new SpreadsheetInterpretationException(
                    "Failed interpreting the validation formula: " + ex.Message, ex);
            }

            // A null bound means that side is unbounded. The Op flags become IntervalBound.IsOpen
            // and are set only for the strict conditions Greater and Less; complement marks the
            // conditions that accept values outside the interval.
            object leftBound = null;
            bool leftOp = false;
            object rightBound = null;
            bool rightOp = false;
            bool complement = false;
            // Passed unchanged to whichever validator is built below.
            bool ignoreEmptyCells = validation.IgnoreEmptyCells;

            // Map XLS conditions to our givens
            switch (validation.Condition)
            {
                // Between keeps both formulas as closed bounds, so Between 1 and 10 gives
                // LeftBound 1 and RightBound 10 with neither open; NotBetween is the same interval
                // with complement set.
                case TDataValidationConditionType.Between:
                    leftBound = leftFormula;
                    leftOp = false;
                    rightBound = rightFormula;
                    rightOp = false;
                    complement = false;
                    break;
                case TDataValidationConditionType.NotBetween:
                    leftBound = leftFormula;
                    leftOp = false;
                    rightBound = rightFormula;
                    rightOp = false;
                    complement = true;
                    break;
                // One-sided conditions use FirstFormula only. Greater 5 gives LeftBound 5 with
                // IsOpen true and no right bound; GreaterOrEqual differs only in IsOpen being
                // false.
                case TDataValidationConditionType.Greater:
                    leftBound = leftFormula;
                    leftOp = true;
                    rightBound = null;
                    rightOp = false;
                    complement = false;
                    break;
                case TDataValidationConditionType.GreaterOrEqual:
                    leftBound = leftFormula;
                    leftOp = false;
                    rightBound = null;
                    rightOp = false;
                    complement = false;
                    break;
                // For Less and LessOrEqual the single formula becomes the right bound instead, so
                // Less 10 gives no left bound and RightBound 10 with IsOpen true.
                case TDataValidationConditionType.Less:
                    leftBound = null;
                    leftOp = false;
                    rightBound = leftFormula;
                    rightOp = true;
                    complement = false;
                    break;
                case TDataValidationConditionType.LessOrEqual:
                    leftBound = null;
                    leftOp = false;
                    rightBound = leftFormula;
                    rightOp = false;
                    complement = false;
                    break;
                // Equality is an interval with the same value on both sides, so Equal 7 gives [7,
                // 7] and NotEqual is its complement.
                case TDataValidationConditionType.Equal:
                    leftBound = leftFormula;
                    leftOp = false;
                    rightBound = leftFormula;
                    rightOp = false;
                    complement = false;
                    break;
                case TDataValidationConditionType.NotEqual:
                    leftBound = leftFormula;
                    leftOp = false;
                    rightBound = leftFormula;
                    rightOp = false;
                    complement = true;
                    break;
                default:
                    throw new SpreadsheetInterpretationException(
                        $"Excel condition '{validation.Condition}' not implemented.");
            }

            // Try to bind values to check type and to make them of some common type for non-validators
            switch (validation.ValidationType)
            {
                // Decimal, whole-number and text-length bounds are all converted to double; a
                // bound that cannot be converted throws SpreadsheetInterpretationException naming
                // the value.
                case TDataValidationDataType.Decimal:
                    double? decimalLeftBound = null;
                    double? decimalRightBound = null;

                    if (leftBound != null)
                    {
                        try
                        {
                            decimalLeftBound = Convert.ToDouble(leftBound);
                        }
                        catch (Exception ex)
                        {
                            throw new SpreadsheetInterpretationException(
                                $"Invalid interval bound '{leftBound}', expected '{typeof(double).Name}'", ex);
                        }
                    }

                    if (rightBound != null)
                    {
                        try
                        {
                            decimalRightBound = Convert.ToDouble(rightBound);
                        }
                        catch (Exception ex)
                        {
                            throw new SpreadsheetInterpretationException(
                                $"Invalid interval bound '{rightBound}', expected '{typeof(double).Name}'", ex);
                        }
                    }

                    // A side with no converted value gets a null bound rather than an
                    // IntervalBound, so Greater yields an interval with no right end.
                    return new DecimalNumberValidator(new Interval<double>()
                    {
                        LeftBound = decimalLeftBound.HasValue ? new IntervalBound<double>
                        {
                            Value = decimalLeftBound.Value,
                            IsOpen = leftOp,
                        } : null,
                        RightBound = decimalRightBound.HasValue ? new IntervalBound<double>
                        {
                            Value = decimalRightBound.Value,
                            IsOpen = rightOp,
                        } : null,
                        Complement = complement,
                    }, ignoreEmptyCells);

                // Same conversion as the decimal case; only the validator type differs, and the
                // bounds stay double rather than being rounded to integers.
                case TDataValidationDataType.WholeNumber:
                    double? wholeLeftBound = null;
                    double? wholeRightBound = null;

                    if (leftBound != null)
                    {
                        try
                        {
                            wholeLeftBound = Convert.ToDouble(leftBound);
                        }
                        catch (Exception ex)
                        {
                            throw new SpreadsheetInterpretationException(
                                $"Invalid interval bound '{leftBound}', expected '{typeof(double).Name}'", ex);
                        }
                    }

                    if (rightBound != null)
                    {
                        try
                        {
                            wholeRightBound = Convert.ToDouble(rightBound);
                        }
                        catch (Exception ex)
                        {
                            throw new SpreadsheetInterpretationException(
                                $"Invalid interval bound '{rightBound}', expected '{typeof(double).Name}'", ex);
                        }
                    }

                    return new WholeNumberValidator(new Interval<double>()
                    {
                        LeftBound = wholeLeftBound.HasValue ? new IntervalBound<double>
                        {
                            Value = wholeLeftBound.Value,
                            IsOpen = leftOp
                        } : null,
                        RightBound = wholeRightBound.HasValue ? new IntervalBound<double>
                        {
                            Value = wholeRightBound.Value,
                            IsOpen = rightOp
                        } : null,
                        Complement = complement,
                    }, ignoreEmptyCells);

                // The bounds here are lengths, still converted to double, so a text length Between
                // 3 and 8 gives the closed interval [3, 8] passed to TextLengthValidator.
                case TDataValidationDataType.TextLenght:
                    double? textLengthLeftBound = null;
                    double? textLengthRightBound = null;

                    if (leftBound != null)
                    {
                        try
                        {
                            textLengthLeftBound = Convert.ToDouble(leftBound);
                        }
                        catch (Exception ex)
                        {
                            throw new SpreadsheetInterpretationException(
                                $"Invalid interval bound '{leftBound}', expected '{typeof(double).Name}'", ex);
                        }
                    }

                    if (rightBound != null)
                    {
                        try
                        {
                            textLengthRightBound = Convert.ToDouble(rightBound);
                        }
                        catch (Exception ex)
                        {
                            throw new SpreadsheetInterpretationException(
                                $"Invalid interval bound '{rightBound}', expected '{typeof(double).Name}'", ex);
                        }
                    }

                    return new TextLengthValidator(new Interval<double>()
                    {
                        LeftBound = textLengthLeftBound.HasValue ? new IntervalBound<double>
                        {
                            Value = textLengthLeftBound.Value,
                            IsOpen = leftOp,
                        } : null,
                        RightBound = textLengthRightBound.HasValue ? new IntervalBound<double>
                        {
                            Value = textLengthRightBound.Value,
                            IsOpen = rightOp,
                        } : null,
                        Complement = complement,
                    }, ignoreEmptyCells);

                // Time bounds go through XlsFileHelper.TryParseLocalTime into NodaTime LocalTime
                // values; a bound it rejects throws SpreadsheetInterpretationException instead of
                // being dropped.
                case TDataValidationDataType.Time:
                    LocalTime? timeLeftBound = null;
                    LocalTime? timeRightBound = null;

                    if (leftBound != null)
                    {
                        if (XlsFileHelper.TryParseLocalTime(leftBound, out var timeResult))
                        {
                            timeLeftBound = timeResult;
                        }
                        else
                        {
                            throw new SpreadsheetInterpretationException(
                                $"Invalid interval bound '{leftBound}', expected '{"time"}'");
                        }
                    }

                    if (rightBound != null)
                    {
                        if (XlsFileHelper.TryParseLocalTime(rightBound, out var timeResult))
                        {
                            timeRightBound = timeResult;
                        }
                        else
                        {
                            throw new SpreadsheetInterpretationException(
                                $"Invalid interval bound '{rightBound}', expected '{"time"}'");
                        }
                    }

                    return new TimeValidator(new Interval<LocalTime>()
                    {
                        LeftBound = timeLeftBound.HasValue ? new IntervalBound<LocalTime>
                        {
                            Value = timeLeftBound.Value,
                            IsOpen = leftOp,
                        } : null,
                        RightBound = timeRightBound.HasValue ? new IntervalBound<LocalTime>
                        {
                            Value = timeRightBound.Value,
                            IsOpen = rightOp,
                        } : null,
                        Complement = complement,
                    }, ignoreEmptyCells);

                // Date bounds are parsed into NodaTime LocalDateTime by
                // XlsFileHelper.TryParseLocalDateTime, with the same throw-on-reject rule as the
                // time case.
                case TDataValidationDataType.Date:
                    LocalDateTime? dateLeftBound = null;
                    LocalDateTime? dateRightBound = null;

                    if (leftBound != null)
                    {
                        if (XlsFileHelper.TryParseLocalDateTime(leftBound, out var dateResult))
                        {
                            dateLeftBound = dateResult;
                        }
                        else
                        {
                            throw new SpreadsheetInterpretationException(
                                $"Invalid interval bound '{leftBound}', expected '{"time"}'");
                        }
                    }

                    if (rightBound != null)
                    {
                        if (XlsFileHelper.TryParseLocalDateTime(rightBound, out var dateResult))
                        {
                            dateRightBound = dateResult;
                        }
                        else
                        {
                            throw new SpreadsheetInterpretationException(
                                $"Invalid interval bound '{rightBound}', expected '{"time"}'");
                        }
                    }

                    return new DateTimeValidator(new Interval<LocalDateTime>()
                    {
                        LeftBound = dateLeftBound.HasValue ? new IntervalBound<LocalDateTime>
                        {
                            Value = dateLeftBound.Value,
                            IsOpen = leftOp,
                        } : null,
                        RightBound = dateRightBound.HasValue ? new IntervalBound<LocalDateTime>
                        {
                            Value = dateRightBound.Value,
                            IsOpen = rightOp,
                        } : null,
                        Complement = complement,
                    }, ignoreEmptyCells);

                default:
                    throw new SpreadsheetInterpretationException(
                        $"Interval validation type {validation.ValidationType} not implement.");
            }
        }

        /// <summary>
        /// Builds a CustomValidator whose delegate tests a candidate by writing it into the
        /// validated cell, evaluating FirstFormula there and reading the result as a boolean. The
        /// delegate captures the XlsFile and the cell, so each run changes the live workbook, and
        /// other use of the same workbook must not overlap with it.
        /// </summary>
        private IValidator GetCustomValidator(TDataValidationInfo validation, SheetCell cell, XlsFile xls)
        {
            if (validation == null)
            {
                throw new ArgumentNullException(nameof(validation));
            }

            if (validation.ValidationType != TDataValidationDataType.Custom)
            {
                throw new ArgumentOutOfRangeException(nameof(validation));
            }

            if (xls == null)
            {
                throw new ArgumentNullException(nameof(xls));
            }

            var sheet = new XlsFileWorkbook(xls);

            // Read once here; the delegate reuses this text on every call.
            string validationFormula = validation.FirstFormula;

            return new CustomValidator(value =>
            {
                // The -1 is passed by reference and filled in by GetCellValue with the cell's
                // current format, which is then used when writing both the candidate and the
                // restored value.
                int savedFormat = -1;
                var old = xls.GetCellValue(cell.Sheet + 1, cell.Row + 1, cell.Column + 1, ref savedFormat);
                // The candidate is placed in the cell itself so that a formula reading this cell
                // sees it; the sheet is passed explicitly, so the active sheet does not matter
                // here.
                xls.SetCellValue(cell.Sheet + 1, cell.Row + 1, cell.Column + 1, value, savedFormat);
                try
                {
                    object evaluationResult;
                    try
                    {
                        evaluationResult = sheet.EvaluateExpression(cell, validationFormula);
                    }
                    catch (Exception ex)
                    {
                        throw new SpreadsheetInterpretationException("Could not evaluate validation: " + ex.Message, ex);
                    }

                    bool result;
                    try
                    {
                        // Convert.ToBoolean makes a numeric result true when non-zero and parses
                        // "True" or "False" strings; any other result throws and is rewrapped. For
                        // example, a formula that evaluates to 0 rejects the value and one that
                        // evaluates to 1 accepts it.
                        result = Convert.ToBoolean(evaluationResult);
                    }
                    catch (Exception ex)
                    {
                        throw new SpreadsheetInterpretationException("Could not evaluate validation: " + ex.Message, ex);
                    }
                    return result;
                }
                finally
                {
                    // Runs even when evaluation or conversion throws, so the cell always ends up
                    // with its old value and format.
                    xls.SetCellValue(cell.Sheet + 1, cell.Row + 1, cell.Column + 1, old, savedFormat);
                }
            });
        }

        /// <summary>
        /// Counts how often each distinct value occurs in a range of an XlsFileWorkbook, returning
        /// blank cells as a single null entry. For example, cells 3, "x", 3 and one empty cell give
        /// (null, 1) first, followed by (3, 2) and ("x", 1); a range of width or height 0 gives an
        /// empty array.
        /// </summary>
        public KeyValuePair<object, int>[] CalculateValueHistogram(SheetRange range, IWorkbook spreadsheet)
        {
            if (spreadsheet == null)
            {
                throw new ArgumentNullException(nameof(spreadsheet));
            }

            if (!(spreadsheet is XlsFileWorkbook))
            {
                throw new ArgumentException("spreadsheet must be " + nameof(XlsFileWorkbook));
            }

            var xls = ((XlsFileWorkbook)spreadsheet).Xls;

            // Keys use the default equality of the boxed values, so the number 3 and the text "3"
            // are counted separately.
            var result = new Dictionary<object, int>();
            // Blank cells are tallied apart because a Dictionary cannot hold a null key.
            int empty = 0;

            var sheet = new XlsFileWorkbook(xls);

            // Walks column by column, visiting all Width × Height cells, each reached by shifting
            // the range's start location by i and j.
            for (int i = 0; i < range.Width; i++)
            {
                for (int j = 0; j < range.Height; j++)
                {
                    var value = sheet.GetCellValue(range.Location.Shift(0, i, j));
                    if (value == null)
                    {
                        empty++;
                    }
                    else
                    {
                        if (!result.ContainsKey(value))
                        {
                            result[value] = 0;
                        }

                        result[value]++;
                    }
                }
            }

            IEnumerable<KeyValuePair<object, int>> values = result;

            // The null entry, when present, always comes first; the other entries follow in the
            // dictionary's enumeration order.
            if (empty > 0)
            {
                values = new[]
                {
                    new KeyValuePair<object, int>(null, empty)
                }.Concat(values);
            }

            return values.ToArray();
        }
    }
}
