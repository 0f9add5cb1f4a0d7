/*
 * Gives IGeneralApi access to one Amazon S3 bucket, where folder and file elements become object
 * keys. A constructor sets the credentials, bucket, region and cloud id, and Start must run next
 * because it creates Client, which every S3 call uses. Keys join rootPath, folder name and file
 * name with forward slashes and carry no leading slash. Downloads pass through a temporary file in
 * PCLStorage local storage, which is read into a byte array and then deleted. S3 errors are
 * rethrown with messages naming the method, and credential error codes get a message of their own.
 */
using System;
using System.Collections.Generic;
using Amazon;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using RallaVan.AlphaCloudApi.AlphaStructures;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using RallaVan.AlphaCloudApi.Exceptions;
using System.Linq;
using PCLStorage;

namespace RallaVan.AlphaCloudApi.Cloud.Api
{
	public class AwsApi : IGeneralApi
	{
		private string Oauth2State { get; set; }

		public bool HasAccessToken
		{
			// Returns true whatever credentials are held; this API uses keys given to a
			// constructor, not a browser step.
			get { return true; }
		}

		private string AccessToken{ get; set;}
		private string Uid {get; set;}

		public AmazonS3Client Client { get; private set;}
		public int CloudId { get; private set;}

		private string bucketName = "";
		private string RedirectUri {get; set;} = "http://localhost:5000/Home/Auth";
		private static Random rand = new Random(DateTime.Now.Millisecond);
		private RegionEndpoint regionEndpoint = RegionEndpoint.EUCentral1;
		private	string accessKeyId = "YOUR_AWS_ACCESS_KEY_ID",
					secretAccessKey = "YOUR_AWS_SECRET_ACCESS_KEY";

		/// <summary>
		/// Keeps the default region EUCentral1 and an empty bucket name, and leaves AccessToken
		/// null, so Start builds a client from the key pair alone.
		/// </summary>
		public AwsApi(string accessKeyId, string secretAccessKey)
		{
			this.accessKeyId = accessKeyId;
			this.secretAccessKey = secretAccessKey;
		}

		/// <summary>
		/// Expects at least three entries in this order: [0] session token, [1] access key id, [2]
		/// secret key; a shorter array throws IndexOutOfRangeException. region is a system name
		/// such as "eu-central-1".
		/// </summary>
		public AwsApi(string[] accessCredentials, string bucketName, string region, int cloudId)
		{
			AccessToken = accessCredentials[0];
			accessKeyId = accessCredentials[1];
			secretAccessKey = accessCredentials[2];

			this.bucketName = bucketName;
			regionEndpoint = RegionEndpoint.GetBySystemName (region);
			CloudId = cloudId;
		}

		/// <summary>
		/// Returns null, since no authorization URI is produced.
		/// </summary>
		public Uri Start()
		{
			
			// A non-null token means temporary credentials, so the token goes with the key pair
			// into SessionAWSCredentials; an empty string still takes this branch.
			if (AccessToken != null) {
				Client = new AmazonS3Client (new SessionAWSCredentials (accessKeyId, secretAccessKey, AccessToken), regionEndpoint);
			} else {
				Client = new AmazonS3Client (accessKeyId, secretAccessKey, regionEndpoint);
			}

			return null;
		}

		public async Task<bool> BrowserNavigating(Uri uri)
		{
			return true;
		}

		/// <summary>
		/// Lists keys that start with folder.name alone, not rootPath, and sets no delimiter, so
		/// keys in nested folders are listed as well. Any failure in the listing returns null
		/// instead of throwing.
		/// </summary>
		public async Task<FolderElement[]> GetFolder(FolderElement folder)
		{
			ListObjectsRequest request = new ListObjectsRequest () {
				BucketName = bucketName,
				Prefix = folder.name,
			};

			FolderElement[] folders = null;
			try {
				ListObjectsResponse response = await Client.ListObjectsAsync (request);
				List<FolderElement> list = new List<FolderElement> ();
				foreach (S3Object entry in response.S3Objects) {
					// Each key, file keys included, becomes a FolderElement with an empty first
					// argument and the full key.
					list.Add(new FolderElement("", entry.Key));
				}
				folders = list.ToArray ();
			} catch (Exception e) {
				folders = null;
			}

			return folders;
		}

		public async Task CreateFolder(FolderElement folder)
		{
			
		}

		/// <summary>
		/// Deletes every object whose key lies below the folder, subfolders included.
		/// </summary>
		public async Task DeleteFolder(FolderElement folder)
		{
			// Like the keys, the prefix has no leading "/"; it ends with one, so a folder "bar" leaves "barn/x" alone.
			string prefix = Path.Combine(folder.rootPath, folder.name).Replace("\\", "/").Trim('/') + "/";
			// With rootPath "/docs" and name "bar" the prefix is "docs/bar/"; if both are empty it
			// is "/".
			ListObjectsResponse response;
			do
			{
				// A listing holds at most 1000 keys; the next one starts after the deleted ones.
				response = await Client.ListObjectsAsync (new ListObjectsRequest () { BucketName = bucketName, Prefix = prefix });
				// Objects are deleted one request at a time, each awaited before the next.
				foreach (S3Object entry in response.S3Objects) {
					await Client.DeleteObjectAsync (new DeleteObjectRequest () { BucketName = bucketName, Key = entry.Key });
				}
			}
			while (response.IsTruncated);
		}

		public async Task<byte[]> DownloadFile(FolderElement folder, FileElement file)
		{
			// For rootPath "/docs", folder "a" and file "b.txt" the key is "docs/a/b.txt". If a
			// later part starts with a slash, Path.Combine drops the parts before it.
			string key = Path.Combine(folder.rootPath, folder.name, file.name).Replace("\\", "/");
			// Only one leading slash is removed.
			if (key.StartsWith("/")) 
			{
				key = key.Remove (0, 1);
			}
				
			try
			{
				GetObjectRequest request = new GetObjectRequest()
				{
					BucketName = bucketName,
					Key = key
				};

				GetObjectResponse response = await Client.GetObjectAsync (request);

				string locPath = "";
				try{
					// Each download writes to local storage under Temp with a random non-negative
					// number as the file name.
					locPath = PCLStorage.FileSystem.Current.LocalStorage.Path + "/Temp/" + rand.Next();
				}
				catch(Exception e)
				{
					// A PCLStorage failure is wrapped, and the original is kept as the inner
					// exception.
					throw new Exception("Irgendwas ist mit PCLStorage schiefgegangen!\n\tException: " + e.Message, e);
				}

				// false means the file is overwritten, not appended to, if that name already
				// exists.
				await response.WriteResponseStreamToFileAsync(locPath, false, new CancellationToken());

				IFile iFile = await FileSystem.Current.GetFileFromPathAsync( locPath );


				byte[] bytes = null;

				using (Stream stream = await iFile.OpenAsync(PCLStorage.FileAccess.Read))
				{
					// The buffer is sized to the whole file, so the length is cast to int.
					bytes = new byte[stream.Length];
					int numBytesToRead = (int)stream.Length;
					stream.Read(bytes, 0, numBytesToRead);
				}

				if(bytes == null)
					throw new NullReferenceException("AwsApi > Exception: DownloadFile > Could not read Stream");

				// The temporary file is removed only after its bytes have been read.
				await iFile.DeleteAsync();					//Delete the already loaded file

				return bytes;
			}
			catch (AmazonS3Exception s3Exception)
			{
				// ErrorCode is checked for null before Equals, since a failure may carry no code.
				if (s3Exception.ErrorCode != null &&
					(s3Exception.ErrorCode.Equals("InvalidAccessKeyId") || s3Exception.ErrorCode.Equals("InvalidSecurity")))
				{
					throw new Exception("AwsApi.DownloadFile > ExceptionCheck the provided AWS Credentials.\nFor service sign up go to http://aws.amazon.com/s3", s3Exception);
				}
				else if(s3Exception.ErrorCode != null && s3Exception.ErrorCode.Equals("NoSuchKey"))
				{
					// A missing key becomes NoFileException, a type distinct from the other
					// download errors.
					throw new NoFileException("AwsApi.DownloadFile > Exception: " + s3Exception.Message, s3Exception);
				}
				else
				{
					throw new Exception("AwsApi.DownloadFile > Exception:'" + s3Exception.Message + "' when writing an object", s3Exception);
				}
			}
			catch (WebException webException)
			{
				throw webException;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		/// <summary>
		/// The content stream goes to S3 as it is. Errors are mapped as in DownloadFile, except
		/// that there is no NoSuchKey case.
		/// </summary>
		public async Task UploadFile(FolderElement folder, FileElement file, MemoryStream content)
		{
					
			// The key is built the same way as in DownloadFile, without a leading slash.
			string path = Path.Combine(folder.rootPath, folder.name, file.name).Replace("\\", "/");
			if (path.StartsWith("/"))
			{
				path = path.Remove (0, 1);
			}

			try
			{
				PutObjectRequest request = new PutObjectRequest()
				{						
					BucketName = bucketName,
					Key = path
				};

				request.InputStream = content;

				await Client.PutObjectAsync (request);
			}
			catch (AmazonS3Exception amazonS3Exception)
			{	
				if (amazonS3Exception.ErrorCode != null &&
					(amazonS3Exception.ErrorCode.Equals("InvalidAccessKeyId") || amazonS3Exception.ErrorCode.Equals("InvalidSecurity")))
				{
					throw new Exception("AwsApi.UploadFile > Exception: Check the provided AWS Credentials.\nFor service sign up go to http://aws.amazon.com/s3", amazonS3Exception);
				}
				else
				{
					throw new Exception("AwsApi.UploadFile > Exception:'" + amazonS3Exception.Message + "' when writing an object", amazonS3Exception);
				}
			}
			catch (WebException webException)
			{
				throw webException;
			}
			catch ( Exception e )
			{
				throw e;
			}
		}

		/// <summary>
		/// Builds the key as in UploadFile and maps credential errors the same way; every other S3
		/// error is wrapped with its message.
		/// </summary>
		public async Task DeleteFile(FolderElement folder, FileElement file)
		{
			string path = Path.Combine(folder.rootPath, folder.name, file.name).Replace("\\", "/");
			if (path.StartsWith("/"))
			{
				path = path.Remove (0, 1);
			}

			try
			{
				DeleteObjectRequest request = new DeleteObjectRequest()
				{
					BucketName = bucketName,
					Key = path
				};

				await Client.DeleteObjectAsync (request);
			}
			catch (AmazonS3Exception amazonS3Exception)
			{
				if (amazonS3Exception.ErrorCode != null &&
					(amazonS3Exception.ErrorCode.Equals("InvalidAccessKeyId") || amazonS3Exception.ErrorCode.Equals("InvalidSecurity")))
				{
					throw new Exception("AwsApi.DeleteFile > Exception: Check the provided AWS Credentials.\nFor service sign up go to http://aws.amazon.com/s3", amazonS3Exception);
				}
				else
				{
					throw new Exception("AwsApi.DeleteFile > Exception: '" + amazonS3Exception.Message + "' when writing an object", amazonS3Exception);
				}
			}
			catch (WebException webException)
			{
				throw webException;
			}
			catch ( Exception e )
			{
				throw e;
			}
		}

		public Task<string> GetSharingLink(FolderElement folder, FileElement file)
		{
			throw new NotImplementedException();
		}

		public Task<string> CreateSharingLink(FolderElement folder, FileElement file)
		{
			throw new NotImplementedException();
		}

		public Task DeleteSharingLink(FolderElement folder, FileElement file)
		{
			throw new NotImplementedException();
		}
	}
}
