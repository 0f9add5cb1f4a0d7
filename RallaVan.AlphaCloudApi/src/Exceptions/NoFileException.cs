using System;

namespace RallaVan.AlphaCloudApi.Exceptions
{
	/// <summary>
	/// The file asked for does not exist in the cloud.
	/// </summary>
	public class NoFileException : Exception
	{
		public NoFileException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
