using System;

namespace Support
{
	// Empty types that the obfuscated calls name only in a typeof(...) junk argument of a string decoder
	// or a call proxy; nothing else uses them.
	public class AB { }
	public class AH { }
	public class AQ { }
	public class Ag { }
	public class Ap { }
	public class AttributeTypeAw { }
	public class Az { }
	public class HeaderInfo { }
	public class JH { }
	public class JN { }
	public class Jd { }
	public class JobTicket { }
	public class Jp { }
	public class Jw { }
	public class KeyMarker { }
	public class LC { }
	public class LN { }
	public class Ld { }
	public class Li { }
	public class ModuleAnchor { }
	public class OptionsBinding { }
	public class QueueEntry { }
	public class RN { }
	public class RecordMarker { }
	public class ReportKindName { }
	public class SizeInfo { }
	public class StatusStripKey { }
	public class StringTable { }
	public class StringTableKey { }
	public class VH { }
	public class VQ { }
	public class Vu { }
	public class ik { }
	public class kH { }
	public class oA { }
	public class oE { }
	public class oM { }
	public class xC { }
	public class xN { }
	public class xi { }
	public class ByteLookupTable
	{
		public class FQ { }
	}
	public class ByteKeys
	{
		public class FieldCache { }
	}
	public class ControlDocker
	{
		public class HelperFg { }
	}
	public class id
	{
		public class UO { }
	}
}
