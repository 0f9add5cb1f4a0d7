/*
 * A static log4net logger shared across the program; it must be assigned before any class, such as
 * CloudManager, writes to it.
 */
using log4net;

namespace Bravovik.Systems.Core.General
{
	public class BravovikLogger
	{
		public static ILog log;
	}
}
