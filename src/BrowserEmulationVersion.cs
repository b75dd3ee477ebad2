/*
 * Declares named browser emulation levels as integer codes, with Default at zero and every other
 * member set to its own fixed number.
 */
using System.Windows.Forms;
using Microsoft.Win32;

namespace Zaltelin
{
	public enum BrowserEmulationVersion
	{
		Default = 0,
		Version7 = 7000,
		Version8 = 8000,
		Version8Standards = 8888,
		Version9 = 9000,
		Version9Standards = 9999,
		Version10 = 10000,
		Version10Standards = 10001,
		Version11 = 11000,
		Version11Edge = 11001
	}
}
