/*
 * Wraps a definition value split on colons into positional parts that callers fetch by index.
 * Parse keeps the unsplit value, which builds the fallback for a missing part and the exception
 * for a required one.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace NorneDex.Shared.DAL.Configuration.DefinitionsModel
{
    public class DefinitionObject
    {
        private const char ValueSeparator = ':';

        private readonly List<DefinitionValue> _values;
        private readonly DefinitionValue _originalValue;

        private DefinitionObject(List<DefinitionValue> values, DefinitionValue originalValue)
        {
            _values = values ?? new List<DefinitionValue>();
            _originalValue = originalValue;
        }

        public DefinitionObject(IEnumerable<DefinitionValue> collection) : this(new List<DefinitionValue>(collection), DefinitionValue.Empty)
        {
        }
        public DefinitionValue GetValueAt(int index)
        {
            var value = GetValueAtInternal(index);
            // An index past the last part gets a new value from the unsplit original, not null:
            // "a:b" at index 2.
            return value ?? _originalValue.CreateNewValue(null, index);
        }

        public DefinitionValue GetRequiredValueAt(int index)
        {
            var value = GetValueAtInternal(index);
            if (value == null)
            {
                // With the public constructor the original is DefinitionValue.Empty, so that value
                // builds this exception.
                throw _originalValue.CreateParseException();
            }

            return value.Value;
        }
        
        private DefinitionValue? GetValueAtInternal(int index)
        {
            // An index at or beyond Count counts as missing; a negative index passes and the list
            // indexer throws.
            if (_values.Count <= index)
            {
                return null;
            }
            
            return _values[index];
        }

        public override string ToString()
        {
            return string.Join(ValueSeparator.ToString(), _values.Select(x => x.RawValue));
        }

        public static DefinitionObject Parse(DefinitionValue value)
        {
            return new DefinitionObject(value.Split(ValueSeparator), value);
        }
    }
}
