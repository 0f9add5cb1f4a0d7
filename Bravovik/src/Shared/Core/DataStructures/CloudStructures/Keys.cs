/*
 * Holds key material for encrypted data as byte arrays, each with a Base64 copy. Every setter
 * refreshes the other form, and only the Base64 properties are serialized, so Json.NET restores
 * the byte arrays through those setters when reading. DataKeyPackage also carries the chunk list
 * for one stored item and can be renewed or cloned; RootKeyPackage holds a root key, IV and hash
 * key in the same way.
 */
using Newtonsoft.Json;
using Bravovik.Shared.Core.DataProcessing;
using Bravovik.Shared.Core.DataStructures.SubStructures;
using Bravovik.Shared.Core.Helpers;
using System;
using System.Collections.Generic;

namespace Bravovik.Shared.Core.DataStructures.CloudStructures
{
    /// <summary>
    /// Key, IV and chunk list for one stored item; CloudFileTree keeps one as each file node's
    /// fileKeys.
    /// </summary>
    public class DataKeyPackage
    {
        private byte[] dataKey, dataIv;
        private String b64DataKey, b64DataIv;
        private List<ChunkReference> chunks;
        /// <summary>
        /// Setting null fails in Convert.ToBase64String with ArgumentNullException, so the byte and
        /// Base64 forms are always set together.
        /// </summary>
        [JsonIgnore]
        public byte[] DataKey {
            get
            {
                return this.dataKey;
            }
            set
            {
                this.dataKey = value;
                this.b64DataKey = Convert.ToBase64String(this.dataKey);
            }
        }
        [JsonIgnore]
        public byte[] DataIv {
            get
            {
                return this.dataIv;
            }
            set
            {
                this.dataIv = value;
                this.b64DataIv = Convert.ToBase64String(this.dataIv);
            }
        }

        /// <summary>
        /// Throws FormatException from Convert.FromBase64String for text that is not valid Base64.
        /// </summary>
        public String B64DataKey {
            get
            {
                return this.b64DataKey;
            }
            set
            {
                this.b64DataKey = value;
                this.dataKey = Convert.FromBase64String(this.b64DataKey);
            }
        }

        public String B64DataIv {
            get
            {
                return this.b64DataIv;
            }
            set
            {
                this.b64DataIv = value;
                this.dataIv = Convert.FromBase64String(this.b64DataIv);
            }
        }

        public List<ChunkReference> Chunks { 
            get
            {
                return this.chunks;
            }
            set
            {
                this.chunks = value;
            }
        }
        #region Changes

        /// <summary>
        /// Verändert das DataKeyPackage, sodass es für die neue Dateigröße funktioniert, neue ChunkList mit neuem TreeInfo anhängen
        /// </summary>
        /// <param name="size">Dateigröße</param>
        public void GetNewKeys (long size)
        {
            // Derives the chunk count from the new size, then draws a 32-byte key and a 16-byte
            // IV, replacing all previous values.
            this.Chunks = ChunkReference.GetRandomChunkReferenceList(ChunkFunctions.GenerateChunkNumberForFileSize(size));
            this.DataKey = RandomFunctions.GenerateRandom32Bytes();
            this.DataIv = RandomFunctions.GenerateRandom16Bytes();
        }
        #endregion Changes

        /// <summary>
        /// Clones each chunk reference but shares the key and IV arrays with the original. The
        /// fields are assigned directly, so no Base64 conversion runs, and chunks must not be null.
        /// </summary>
        public Object Clone ()
        {
            List<ChunkReference> chunkList = new List<ChunkReference>();
            foreach (ChunkReference entry in this.chunks)
            {
                chunkList.Add((ChunkReference)entry.Clone());
            }
            return new DataKeyPackage()
            {
                b64DataIv = this.b64DataIv,
                b64DataKey = this.b64DataKey,
                dataIv = dataIv,
                dataKey = dataKey,
                chunks = chunkList
            };
        }
    }

    /// <summary>
    /// Root key, root IV and hash key, each kept as bytes plus a Base64 string in step, as in
    /// DataKeyPackage; only the Base64 forms are serialized.
    /// </summary>
    public class RootKeyPackage
    {
        private byte[] rootKey, rootIv, hashKey;
        private String b64RootKey, b64RootIv, b64HashKey;
        [JsonIgnore]
        public byte[] RootKey {
            get
            {
                return this.rootKey;
            }
            set
            {
                this.rootKey = value;
                this.b64RootKey = Convert.ToBase64String(this.rootKey);
            }
        }
        [JsonIgnore]
        public byte[] RootIv {
            get
            {
                return this.rootIv;
            }
            set
            {
                this.rootIv = value;
                this.b64RootIv = Convert.ToBase64String(this.rootIv);
            }
        }

        [JsonIgnore]
        public byte[] HashKey {
            get
            {
                return this.hashKey;
            }
            set
            {
                this.hashKey = value;
                this.b64HashKey = Convert.ToBase64String(this.hashKey);
            }
        }

        public String B64RootKey {
            get
            {
                return this.b64RootKey;
            }
            set
            {
                this.b64RootKey = value;
                this.rootKey = Convert.FromBase64String(this.b64RootKey);
            }
        }

        public String B64RootIv {
            get
            {
                return this.b64RootIv;
            }
            set
            {
                this.b64RootIv = value;
                this.rootIv = Convert.FromBase64String(this.b64RootIv);
            }
        }

        public String B64HashKey {
            get
            {
                return this.b64HashKey;
            }
            set
            {
                this.b64HashKey = value;
                this.hashKey = Convert.FromBase64String(this.b64HashKey);
            }
        }
    }
}
