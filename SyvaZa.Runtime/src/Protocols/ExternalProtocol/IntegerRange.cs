/*
 * A mutable pair of integer bounds, Start and End, with no check that Start is less than or equal
 * to End. Clone returns a new instance filled through CopyFrom.
 */
using System;

namespace SyvaZa.Runtime.Protocols.ExternalProtocol
{
    public class IntegerRange : ICloneable
    {
        public IntegerRange()
        {

        }

        public IntegerRange(int start, int end)
        {
            Start = start;
            End = end;
        }

        public int Start { get; set; }

        public int End { get; set; }

        public object Clone()
        {
            return new IntegerRange().CopyFrom(this);
        }

        /// <summary>
        /// Copies both bounds and returns this instance for chaining; a null source throws
        /// NullReferenceException.
        /// </summary>
        public IntegerRange CopyFrom(IntegerRange source)
        {
            Start = source.Start;
            End = source.End;
            return this;
        }
    }
}
