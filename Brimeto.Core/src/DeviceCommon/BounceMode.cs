/*
 * Two bounce modes, numbered from 1, so the default zero names neither.
 */
using System;

namespace Brimeto.Core.DeviceCommon
{
	public enum BounceMode : uint
	{
		Single = 1,
		Continuous = 2
	}
}
