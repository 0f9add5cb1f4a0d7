/*
 * Provider kinds; None is 0, the value of an unset field.
 */
namespace RallaVan.AlphaCloudApi
{
	public enum CloudType
	{
		None = 0,
		AmazonS3,
		Azure,
		CUSTOM_DROPBOX,
		CUSTOM_FTP
	}
}
