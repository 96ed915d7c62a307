/*
 * Stores a size range as two value-and-unit pairs and caches each end as a byte count. The
 * constructors, SetFrom and SetTo recompute that cache. Direct writes to the public fields from,
 * to, unitFrom and unitTo leave the cached bytes stale until one of those runs. Clone copies both
 * pairs and clones the tag through ICloneable.
 */
using System;
using Support;

namespace Velrinia.WebSpider
{
    [Serializable]
    public class SizeRange : ICloneable
    {
        public double from;
        public double to;
        public int unitFrom;
        public int unitTo;
        private long fromBytes;
        private long toBytes;
        public object tag;

        /// <summary>
        /// The default range has -1 at both ends with unit 0. Both ends therefore convert to -1
        /// bytes.
        /// </summary>
        public SizeRange()
        {
            this.from = -1.0;
            this.to = -1.0;
            this.unitFrom = 0;
            this.unitTo = 0;
            this.UpdateBytes();
        }

        /// <summary>
        /// The arguments come in pairs: the lower value and its unit, then the upper value and its
        /// unit.
        /// </summary>
        public SizeRange(double a, int b, double d, int f)
        {
            this.from = a;
            this.to = d;
            this.unitFrom = b;
            this.unitTo = f;
            this.UpdateBytes();
        }

        /// <summary>
        /// A non-null tag must implement ICloneable, or the cast throws InvalidCastException. A
        /// null tag stays null in the copy.
        /// </summary>
        public object Clone()
        {
            SizeRange sizeRange = new SizeRange(this.from, this.unitFrom, this.to, this.unitTo);
            if (this.tag != null)
            {
                sizeRange.tag = ((ICloneable)this.tag).Clone();
            }
            return sizeRange;
        }

        /// <summary>
        /// Units 1, 2 and 3 multiply the value by 1024, 1024² and 1024³ before RoundValue. For
        /// example, 1.5 with unit 2 gives 1572864. Any other unit treats the value as bytes and
        /// rounds it with Math.Round, which rounds halves to even, so 2.5 becomes 2.
        /// </summary>
        public static long ConvertToBytes(double a, int b)
        {
            if (b == 1)
            {
                return (long)FileEncoder.RoundValue(a * 1024.0, 1, 117);
            }
            if (b == 2)
            {
                return (long)FileEncoder.RoundValue(a * 1048576.0, 58, 78);
            }
            if (b == 3)
            {
                return (long)FileEncoder.RoundValue(a * 1073741824.0, 871, 787);
            }
            return (long)Math.Round(a);
        }

        private void UpdateBytes()
        {
            this.fromBytes = SizeRange.ConvertToBytes(this.from, this.unitFrom);
            this.toBytes = SizeRange.ConvertToBytes(this.to, this.unitTo);
        }

        public long GetFromBytes()
        {
            return this.fromBytes;
        }

        public long GetToBytes()
        {
            return this.toBytes;
        }

        public void SetFrom(double a, int b)
        {
            this.from = a;
            this.unitFrom = b;
            this.fromBytes = SizeRange.ConvertToBytes(a, b);
        }

        public void SetTo(double a, int b)
        {
            this.to = a;
            this.unitTo = b;
            this.toBytes = SizeRange.ConvertToBytes(a, b);
        }

        /// <summary>
        /// Joins seven parts: the lower value, a separator, the lower unit number, another
        /// separator, the upper value, a third separator and the upper unit number. Units appear as
        /// numbers.
        /// </summary>
        public override string ToString()
        {
            object[] objArray = new object[7];
            objArray[0] = this.from;
            objArray[1] = SafeNativeHandle.DecodeString(994725526, null, 4);
            objArray[2] = this.unitFrom.ToString();
            objArray[3] = ResourceLookup.j(309488514, 6, null);
            objArray[4] = this.to;
            objArray[5] = SafeNativeHandle.DecodeString(994725521, null, 3);
            objArray[6] = this.unitTo.ToString();
            return CommandLineOptions.JoinArguments(objArray, 'ǰ', 423);
        }

        static SizeRange()
        {
            PersistenceHelper.SerializationFailure.RegisterResolver();
        }
    }
}
