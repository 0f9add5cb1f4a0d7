/*
 * Describes an app by name and ID, with its key package and a private tree of app data.
 * RegisterNewApp fills these in, and the accessors expose the tree and the chunk paths.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Bravovik.Shared.Core.DataStructures.CloudStructures;
using Bravovik.Shared.Core.Helpers;
using Bravovik.Systems.SystemFunctions;

namespace Bravovik.Shared.Core.DataStructures.SubStructures
{
	public class RegisteredApp
	{
		public DataKeyPackage keyPackage;

		private CloudFileTree data;

		public string name = "";

		public int ID = -1;

		public void RegisterNewApp(string appName, int appId)
		{
			name = appName;
			ID = appId;
			// keyPackage must already be assigned, because it is used here and not created. The
			// three chunk references below all use cloud ID 0 with random paths.
			keyPackage.Chunks = new List<ChunkReference>();
			data = new CloudFileTree();
			data.Create("");
			keyPackage.DataKey = RandomFunctions.GenerateRandom32Bytes();
			keyPackage.DataIv = RandomFunctions.GenerateRandom16Bytes();
			int num = 3;
			for (int i = 0; i < num; i++)
			{
				keyPackage.Chunks.Add(new ChunkReference(0));
			}
		}

		public CloudFileTree GetAppData()
		{
			return data;
		}

		public void SetAppData(CloudFileTree cloudFileTree)
		{
			data = cloudFileTree;
		}

		public string[] GetChunkNames()
		{
			string[] array = new string[keyPackage.Chunks.Count];
			for (int i = 0; i < keyPackage.Chunks.Count; i++)
			{
				array[i] = keyPackage.Chunks[i].Path;
			}
			return array;
		}
	}
}
