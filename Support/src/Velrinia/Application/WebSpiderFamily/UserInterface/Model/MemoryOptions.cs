/*
 * Serializable options holding one free-disk-space threshold in bytes. Clone builds a new instance
 * through the constructor and then copies that threshold over.
 */
using System;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
	[Serializable]
	public class MemoryOptions : ICloneable
	{		
		public ulong freeDiskSpaceLimitBytes;

		public MemoryOptions()
		{
            this.freeDiskSpaceLimitBytes = 20971520ul;
		}

		public object Clone()
		{
            MemoryOptions memoryOptions;

            memoryOptions = new MemoryOptions();
            memoryOptions.freeDiskSpaceLimitBytes = this.freeDiskSpaceLimitBytes;
            return memoryOptions;
		}
	}
}
