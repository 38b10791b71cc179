// Stand-in for Google.Cloud.Firestore's Timestamp: a UTC instant with nanosecond precision
// (seconds + nanos since the Unix epoch) as stored in the local file-backed Firestore.
using System;
using System.Globalization;
using System.Text;

namespace Google.Cloud.Firestore
{
    /// <summary>A point in time (UTC) with nanosecond precision, between years 1 and 9999.</summary>
    public struct Timestamp : IEquatable<Timestamp>, IComparable<Timestamp>, IComparable
    {
        private const long NanosPerSecond = 1_000_000_000L;
        private const long NanosPerTick = 100L;
        private static readonly long UnixEpochTicks = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).Ticks;
        private static readonly long MinSeconds = (DateTime.MinValue.Ticks - UnixEpochTicks) / TimeSpan.TicksPerSecond;
        private static readonly long MaxSeconds = (DateTime.MaxValue.Ticks - UnixEpochTicks) / TimeSpan.TicksPerSecond;

        private readonly long _seconds;
        private readonly int _nanos;

        private Timestamp(long seconds, int nanos)
        {
            if (nanos < 0 || nanos >= NanosPerSecond)
                throw new ArgumentOutOfRangeException(nameof(nanos));
            if (seconds < MinSeconds || seconds > MaxSeconds)
                throw new ArgumentOutOfRangeException(nameof(seconds), "Timestamp is outside the range 0001-01-01..9999-12-31.");
            _seconds = seconds;
            _nanos = nanos;
        }

        internal long Seconds => _seconds;
        internal int Nanos => _nanos;

        /// <summary>
        /// Creates a timestamp from a DateTime. A Utc DateTime is taken as is, a Local one is
        /// converted to UTC, and an Unspecified one is read as UTC.
        /// </summary>
        public static Timestamp FromDateTime(DateTime dateTime)
        {
            // A Local DateTime is converted to UTC and an Unspecified one is read as UTC here,
            // whereas the Firestore library's FromDateTime throws ArgumentException for any
            // DateTime whose Kind is not Utc.
            if (dateTime.Kind == DateTimeKind.Local)
                dateTime = dateTime.ToUniversalTime();
            long ticks = dateTime.Ticks - UnixEpochTicks;
            long seconds = FloorDiv(ticks, TimeSpan.TicksPerSecond);
            long remTicks = ticks - seconds * TimeSpan.TicksPerSecond;
            return new Timestamp(seconds, (int)(remTicks * NanosPerTick));
        }

        internal static Timestamp FromDateTimeOffset(DateTimeOffset dateTimeOffset)
            => FromDateTime(dateTimeOffset.UtcDateTime);

        /// <summary>The current time.</summary>
        public static Timestamp GetCurrentTimestamp() => FromDateTime(DateTime.UtcNow);

        /// <summary>A UTC DateTime (precision 100 ns: smaller parts are dropped).</summary>
        public DateTime ToDateTime()
            => new DateTime(UnixEpochTicks + _seconds * TimeSpan.TicksPerSecond + _nanos / NanosPerTick, DateTimeKind.Utc);

        /// <summary>A DateTimeOffset with offset zero.</summary>
        public DateTimeOffset ToDateTimeOffset() => new DateTimeOffset(ToDateTime(), TimeSpan.Zero);

        public int CompareTo(Timestamp other)
        {
            int c = _seconds.CompareTo(other._seconds);
            return c != 0 ? c : _nanos.CompareTo(other._nanos);
        }

        int IComparable.CompareTo(object obj)
        {
            if (obj == null) return 1;
            if (obj is Timestamp t) return CompareTo(t);
            throw new ArgumentException("Object must be a Timestamp.", nameof(obj));
        }

        public bool Equals(Timestamp other) => _seconds == other._seconds && _nanos == other._nanos;
        public override bool Equals(object obj) => obj is Timestamp t && Equals(t);
        public override int GetHashCode() => unchecked((_seconds.GetHashCode() * 397) ^ _nanos);

        public static bool operator ==(Timestamp a, Timestamp b) => a.Equals(b);
        public static bool operator !=(Timestamp a, Timestamp b) => !a.Equals(b);
        public static bool operator <(Timestamp a, Timestamp b) => a.CompareTo(b) < 0;
        public static bool operator >(Timestamp a, Timestamp b) => a.CompareTo(b) > 0;
        public static bool operator <=(Timestamp a, Timestamp b) => a.CompareTo(b) <= 0;
        public static bool operator >=(Timestamp a, Timestamp b) => a.CompareTo(b) >= 0;

        /// <summary>E.g. "Timestamp: 2024-01-01T10:00:00.123456Z".</summary>
        public override string ToString() => "Timestamp: " + ToIsoString();

        /// <summary>RFC 3339 text in UTC, with 0, 3, 6 or 9 fraction digits as needed.</summary>
        internal string ToIsoString()
        {
            var whole = new DateTime(UnixEpochTicks + _seconds * TimeSpan.TicksPerSecond, DateTimeKind.Utc);
            var sb = new StringBuilder(whole.ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture));
            if (_nanos != 0)
            {
                sb.Append('.');
                if (_nanos % 1_000_000 == 0) sb.Append((_nanos / 1_000_000).ToString("D3", CultureInfo.InvariantCulture));
                else if (_nanos % 1_000 == 0) sb.Append((_nanos / 1_000).ToString("D6", CultureInfo.InvariantCulture));
                else sb.Append(_nanos.ToString("D9", CultureInfo.InvariantCulture));
            }
            sb.Append('Z');
            return sb.ToString();
        }

        /// <summary>Parses the text that <see cref="ToIsoString"/> writes (any 0..9 fraction digits).</summary>
        internal static Timestamp ParseIso(string text)
        {
            if (text == null || text.Length < 20 || text[text.Length - 1] != 'Z')
                throw new FormatException("Bad timestamp text: " + text);
            string body = text.Substring(0, text.Length - 1);
            int nanos = 0;
            int dot = body.IndexOf('.');
            if (dot >= 0)
            {
                string frac = body.Substring(dot + 1);
                if (frac.Length == 0 || frac.Length > 9)
                    throw new FormatException("Bad timestamp fraction: " + text);
                nanos = int.Parse(frac.PadRight(9, '0'), NumberStyles.None, CultureInfo.InvariantCulture);
                body = body.Substring(0, dot);
            }
            var whole = DateTime.ParseExact(body, "yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
            long seconds = (whole.Ticks - UnixEpochTicks) / TimeSpan.TicksPerSecond;
            return new Timestamp(seconds, nanos);
        }

        private static long FloorDiv(long a, long b)
        {
            long q = a / b;
            if ((a % b != 0) && ((a < 0) != (b < 0))) q--;
            return q;
        }
    }
}
