namespace Licensing {
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.IO;
    
    internal partial class AssemblyNameSerializer {
        /// <summary>
        /// Serialize the contents of the record to a byte array.
        /// </summary>
        internal byte[] SerializeBlob() {
            byte[] descriptionBytes = null;
           
            int size = 4; //Always - 4 byte flags at the start of the output
            //Work out the size of the output
            if ((Flags & MemoryAttributes.Attribute1) != 0) {
                Flags |= MemoryAttributes.Attribute1;
                size += 4;
            }
    
            //Encrypt data if requested
            if ((Flags & MemoryAttributes.Attribute8) != 0
                && (Flags & MemoryAttributes.Attribute134217728) == 0) {
                // The encrypted payload is built by calling this method again with a reduced flag
                // set. The full flags are kept here so they can be restored afterwards.
                MemoryAttributes savedFlags = Flags;
                // This first mask drops Attribute2 and keeps every other bit.
                Flags = Flags & (MemoryAttributes.Attribute1 |
                                                                                                                                                                    MemoryAttributes.Attribute4 | 
                                                                                                                                                                    MemoryAttributes.Attribute8  |
                                  MemoryAttributes.Attribute16 |
                                  MemoryAttributes.Attribute32 |
                                  MemoryAttributes.Attribute64 |
                                  MemoryAttributes.Attribute128 |
                                  MemoryAttributes.Attribute256 |
                                  MemoryAttributes.Attribute512 |
                                  MemoryAttributes.Attribute1024 |
                                  MemoryAttributes.Attribute2048 | 
                                  MemoryAttributes.Attribute4096 | 
                                  MemoryAttributes.Attribute8192 | 
                                  MemoryAttributes.Attribute16384 | 
                                  MemoryAttributes.Attribute32768 | 
                                  MemoryAttributes.Attribute65536 | 
                                  MemoryAttributes.Attribute131072 | 
                                  MemoryAttributes.Attribute262144 | 
                                  MemoryAttributes.Attribute524288 | 
                                  MemoryAttributes.Attribute1048576 | 
                                  MemoryAttributes.Attribute2097152 | 
                                  MemoryAttributes.Attribute4194304| 
                                  MemoryAttributes.Attribute8388608 | 
                                  MemoryAttributes.Attribute16777216 | 
                                  MemoryAttributes.Attribute33554432 | 
                                  MemoryAttributes.Attribute67108864 | 
                                  MemoryAttributes.Attribute134217728 | 
                                  MemoryAttributes.Attribute268435456 | 
                                  MemoryAttributes.Attribute536870912 | 
                                  MemoryAttributes.Attribute1073741824 |
                                  MemoryAttributes.Attribute2147483648
                                  );
                //Need to remove everything except the lengths, as these will be encrypted
                    Flags = Flags & (MemoryAttributes.Attribute1 |
                    MemoryAttributes.Attribute2 |
                    MemoryAttributes.Attribute4 |
                    MemoryAttributes.Attribute16 |
                    MemoryAttributes.Attribute32 |
                    MemoryAttributes.Attribute64 |
                    MemoryAttributes.Attribute128 |
                    MemoryAttributes.Attribute256 |
                    MemoryAttributes.Attribute512 |
                    MemoryAttributes.Attribute1024 |
                    MemoryAttributes.Attribute2048 |
                    MemoryAttributes.Attribute4096 |
                    MemoryAttributes.Attribute8192 |
                    MemoryAttributes.Attribute16384 |
                    MemoryAttributes.Attribute32768 |
                    MemoryAttributes.Attribute65536 |
                    MemoryAttributes.Attribute131072 |
                    MemoryAttributes.Attribute262144 |
                    MemoryAttributes.Attribute524288 |
                    MemoryAttributes.Attribute1048576 | 
                    MemoryAttributes.Attribute2097152 | 
                    MemoryAttributes.Attribute4194304 |
                    MemoryAttributes.Attribute8388608 |
                    MemoryAttributes.Attribute16777216 |
                    MemoryAttributes.Attribute33554432 |
                    MemoryAttributes.Attribute67108864 |
                    MemoryAttributes.Attribute134217728 |
                    MemoryAttributes.Attribute268435456 | 
                    MemoryAttributes.Attribute536870912 |
                    MemoryAttributes.Attribute1073741824 |
                    MemoryAttributes.Attribute2147483648
                    );
                // Attribute4 is set only in the flags used for the inner call. The plain payload
                // that gets encrypted therefore records that it came from this path.
                Flags = Flags | MemoryAttributes.Attribute4;
                // The encrypted block is produced once and cached in initVector. Later calls reuse
                // it unchanged, even if fields have been edited since. Clear initVector to force
                // the data to be encrypted again.
                if (initVector == null) {
                    //Still need to encrypt the data payload
                    byte[] payload = SerializeBlob();
                    initVector = CipherProvider.Encrypt(payload,
                    LicenseData);
                }
                // The outer flags are restored here. Attribute8 is forced on so the header tells
                // the reader that an encrypted block follows. The plain fields whose bits are
                // still set in savedFlags are also counted and written by the rest of this call.
                Flags = savedFlags | MemoryAttributes.Attribute8;
                // The cipher output length comes from CipherProvider and may differ from the plain
                // payload length. The size is therefore taken from the result itself.
                size += initVector.Length;
            }
    
            // Each flagged field adds its fixed width to size here. The bytes are written further
            // down in a different order. Only the totals have to agree, and the write order below
            // is the layout a reader must follow.
            if ((Flags & MemoryAttributes.Attribute16) != 0) {
                Flags |= MemoryAttributes.Attribute16;
                size += 8;
            }
    
            if ((Flags & MemoryAttributes.Attribute32) != 0) {
                Flags |= MemoryAttributes.Attribute32;
                size += 8;
            }
    
            if ((Flags & MemoryAttributes.Attribute64) != 0) {
                Flags |= MemoryAttributes.Attribute64;
                // This is a 2-byte length followed by the raw bytes. For example, 10 bytes of
                // PayloadData add 12.
                size += 2 + PayloadData.Length;
            }
    
            if ((Flags & MemoryAttributes.Attribute128) != 0) {
                Flags |= MemoryAttributes.Attribute128;
                // The text is stored as a 2-byte length and then its UTF-8 bytes. For example,
                // "abc" becomes 5 bytes. It is encoded now so that the size is known before the
                // buffer is allocated.
                byte[] textBytes = System.Text.Encoding.UTF8.GetBytes(DescriptionText);
                byte[] lengthBytes = System.BitConverter.GetBytes((ushort)textBytes.Length);
                descriptionBytes =  new byte[textBytes.Length + 2];
                lengthBytes.CopyTo(descriptionBytes, 0);
                textBytes.CopyTo(descriptionBytes, 2);
                size += descriptionBytes.Length;
            }
    
            if ((Flags & MemoryAttributes.Attribute256) != 0) {
                Flags |= MemoryAttributes.Attribute256;
                size += 2;
            }
    
            if ((Flags & MemoryAttributes.Attribute1024) != 0) {
                Flags |= MemoryAttributes.Attribute1024;
                size += 2;
            }
    
            if ((Flags & MemoryAttributes.Attribute512) != 0) {
                Flags |= MemoryAttributes.Attribute512;
                size += 2;
            }
    
            if ((Flags & MemoryAttributes.Attribute2048) != 0) {
                Flags |= MemoryAttributes.Attribute2048;
                size += 2;
            }
    
            if ((Flags & MemoryAttributes.Attribute8192) != 0) {
                Flags |= MemoryAttributes.Attribute8192;
                // LevelValue is written as a single byte, so only its low 8 bits are kept.
                size += 1;
            }
    
            if ((Flags & MemoryAttributes.Attribute16384) != 0) {
                Flags |= MemoryAttributes.Attribute16384;
                size += 2;
            }
    
            if ((Flags & MemoryAttributes.Attribute32768) != 0) {
                Flags |= MemoryAttributes.Attribute32768;
                size += 2;
            }
    
            if ((Flags & MemoryAttributes.Attribute65536) != 0) {
                Flags |= MemoryAttributes.Attribute65536;
                size += 2;
            }
    
            byte[] assemblyBytes = null;
            if ((Flags & MemoryAttributes.Attribute524288) != 0) {
                Flags |= MemoryAttributes.Attribute524288;
    
                // A second, one-byte flag set records which parts of the assembly identity are
                // present. The reader must check it before reading each part.
                AccessFlags assemblyFlags = AccessFlags.None;
                if (AssemblyIdentity != null) {
                    // The name.
                    if (!StringChecks.IsNullOrEmpty(AssemblyIdentity.Name))
                    {
                        assemblyFlags |= AccessFlags.Flag1;
                    }
                    // The version.
                    if (AssemblyIdentity.Version.Major < Int32.MaxValue && AssemblyIdentity.Version.Major >= 0)
                    {
                        assemblyFlags |= AccessFlags.Flag2;
                    }
                    if (AssemblyIdentity.Version.Minor < Int32.MaxValue && AssemblyIdentity.Version.Minor >= 0)
                    {
                        assemblyFlags |= AccessFlags.Flag4;
                    }
                    if (AssemblyIdentity.Version.Build < Int32.MaxValue && AssemblyIdentity.Version.Build >= 0)
                    {
                        assemblyFlags |= AccessFlags.Flag8;
                    }
                    if (AssemblyIdentity.Version.Revision < Int32.MaxValue && AssemblyIdentity.Version.Revision >= 0)
                    {
                        assemblyFlags |= AccessFlags.Flag16;
                    }
                    // The key.
                    if (!StringChecks.IsNullOrEmpty(AssemblyIdentity.GetPublicKeyToken()))
                    {
                        assemblyFlags |= AccessFlags.Flag64;
                    }
                }
                // Channel is overwritten on every call. It always reflects the identity that
                // is being written now.
                Channel = assemblyFlags;
    
                // Serialize the values appropriately.
                MemoryStream stream = new MemoryStream();
                // BinaryWriter writes the name with a 7-bit encoded length prefix, and each
                // version part as 4 bytes. This section therefore has no fixed width, and its
                // length is measured from the stream.
                BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8);
                writer.Write((byte)Channel);
                if ((Channel & AccessFlags.Flag1) != 0) {
                    writer.Write(AssemblyIdentity.Name);
                }
                if ((Channel & AccessFlags.Flag2) != 0) {
                    writer.Write(AssemblyIdentity.Version.Major);
                }
                if ((Channel & AccessFlags.Flag4) != 0) {
                    writer.Write(AssemblyIdentity.Version.Minor);
                }
                if ((Channel & AccessFlags.Flag8) != 0) {
                    writer.Write(AssemblyIdentity.Version.Build);
                }
                if ((Channel & AccessFlags.Flag16) != 0) {
                    writer.Write(AssemblyIdentity.Version.Revision);
                }
                if ((Channel & AccessFlags.Flag64) != 0) {
                    byte[] token = AssemblyIdentity.GetPublicKeyToken();
                    if (token == null) {
                        token = new byte[0];
                    }
                    // The token is written as raw bytes with no length of its own. The reader must
                    // know its size from elsewhere.
                    writer.Write(token);
                }
                // ToArray copies only the bytes written so far, so size matches the content
                // exactly.
                assemblyBytes = stream.ToArray();
                size += assemblyBytes.Length;
                writer.Close();
            }
    
            byte[] addressBytes = null;
            if ((Flags & MemoryAttributes.Attribute4194304) != 0) {
                Flags |= MemoryAttributes.Attribute4194304;
                
    
                byte[] textBytes = System.Text.Encoding.UTF8.GetBytes(Address);
                byte[] lengthBytes = System.BitConverter.GetBytes((ushort)textBytes.Length);
                addressBytes = new byte[textBytes.Length + 2];
                lengthBytes.CopyTo(addressBytes, 0);
                textBytes.CopyTo(addressBytes, 2);
                size += addressBytes.Length;
            }
    
            if ((Flags & MemoryAttributes.Attribute8388608) != 0) {
                Flags |= MemoryAttributes.Attribute8388608;
                // The fingerprint has a one-byte length prefix, so only lengths up to 255 can be
                // recorded.
                size += FingerprintData.Length + 1;
            }
    
            if ((Flags & MemoryAttributes.Attribute67108864) != 0) {
                Flags |= MemoryAttributes.Attribute67108864;
                size += 8;
            }
    
            byte[] textValueBytes = null;
            if ((Flags & MemoryAttributes.Attribute134217728) != 0) {
                Flags |= MemoryAttributes.Attribute134217728;
                // This uses the same 2-byte-length UTF-8 layout as the description text.
                byte[] textBytes = System.Text.Encoding.UTF8.GetBytes(textValue);
                byte[] lengthBytes = System.BitConverter.GetBytes((ushort)textBytes.Length);
                textValueBytes =  new byte[textBytes.Length + 2];
                lengthBytes.CopyTo(textValueBytes, 0);
                textBytes.CopyTo(textValueBytes, 2);
                size += textValueBytes.Length;
            }
    
            if ((Flags & MemoryAttributes.Attribute536870912) != 0) {
                Flags |= MemoryAttributes.Attribute536870912;
                size += 4;
            }
    
            // The status byte is written only when verification did not succeed. On success, this
            // bit is cleared in the else branch so that no byte is counted or written. A reader
            // should treat a missing status as success.
            if(Mode2 != EmptyKind.Unspecified) {
                Flags |= MemoryAttributes.Attribute1073741824;
                size += 1;
            }else {
    
                Flags = Flags & (MemoryAttributes.Attribute1 |
                    MemoryAttributes.Attribute2 |
                    MemoryAttributes.Attribute4 |
                    MemoryAttributes.Attribute8 | 
                    MemoryAttributes.Attribute16 |
                    MemoryAttributes.Attribute32 |
                    MemoryAttributes.Attribute64 |
                    MemoryAttributes.Attribute128 |
                    MemoryAttributes.Attribute256 |
                    MemoryAttributes.Attribute512 |
                    MemoryAttributes.Attribute1024 |
                    MemoryAttributes.Attribute2048 | 
                    MemoryAttributes.Attribute4096 | 
                    MemoryAttributes.Attribute8192 | 
                    MemoryAttributes.Attribute16384 | 
                    MemoryAttributes.Attribute32768 | 
                    MemoryAttributes.Attribute65536 | 
                    MemoryAttributes.Attribute131072 | 
                    MemoryAttributes.Attribute262144 | 
                    MemoryAttributes.Attribute524288 | 
                    MemoryAttributes.Attribute1048576 | 
                    MemoryAttributes.Attribute2097152 | 
                    MemoryAttributes.Attribute4194304| 
                    MemoryAttributes.Attribute8388608 | 
                    MemoryAttributes.Attribute16777216 | 
                    MemoryAttributes.Attribute33554432 | 
                    MemoryAttributes.Attribute67108864 | 
                    MemoryAttributes.Attribute134217728 | 
                    MemoryAttributes.Attribute268435456 | 
                    MemoryAttributes.Attribute536870912 | 
                    MemoryAttributes.Attribute2147483648);
        }
    
    
            // The options byte is handled the same way. It is written only when the options differ
            // from Default. Otherwise this bit is cleared.
            if(Options != StreamKind.Default) {
                Flags |= MemoryAttributes.Attribute2147483648;
                size += 1;
            }else {
                // If the options are zero then do not serialize them, no need.
                 Flags = Flags & (MemoryAttributes.Attribute1 |
                    MemoryAttributes.Attribute2 |
                    MemoryAttributes.Attribute4 |
                    MemoryAttributes.Attribute8 | 
                    MemoryAttributes.Attribute16 |
                    MemoryAttributes.Attribute32 |
                    MemoryAttributes.Attribute64 |
                    MemoryAttributes.Attribute128 |
                    MemoryAttributes.Attribute256 |
                    MemoryAttributes.Attribute512 |
                    MemoryAttributes.Attribute1024 |
                    MemoryAttributes.Attribute2048 | 
                    MemoryAttributes.Attribute4096 | 
                    MemoryAttributes.Attribute8192 | 
                    MemoryAttributes.Attribute16384 | 
                    MemoryAttributes.Attribute32768 | 
                    MemoryAttributes.Attribute65536 | 
                    MemoryAttributes.Attribute131072 | 
                    MemoryAttributes.Attribute262144 | 
                    MemoryAttributes.Attribute524288 | 
                    MemoryAttributes.Attribute1048576 | 
                    MemoryAttributes.Attribute2097152 | 
                    MemoryAttributes.Attribute4194304| 
                    MemoryAttributes.Attribute8388608 | 
                    MemoryAttributes.Attribute16777216 | 
                    MemoryAttributes.Attribute33554432 | 
                    MemoryAttributes.Attribute67108864 | 
                    MemoryAttributes.Attribute134217728 | 
                    MemoryAttributes.Attribute268435456 | 
                    MemoryAttributes.Attribute536870912 | 
                    MemoryAttributes.Attribute1073741824);  
            }
    
            // These two trailing fields depend on Options, not on a flags bit. A reader learns
            // about them only from the options byte. That byte is present whenever either of these
            // bits is set, because Options is then not Default.
            if ((Options & StreamKind.NonBlocking) != 0)
                size += 8;
    
            if ((Options & StreamKind.Priority) != 0)
                size += 2 + data.Length;
     
            // Every byte is accounted for above. Each write below advances offset by exactly the
            // amount that was added to size.
            byte[] result = new byte[size];
            int offset = 0;
    
            byte[] fieldBytes;
            // The flags word goes first, so a reader can decide which of the following fields
            // exist. BitConverter uses machine byte order for this and for every later number.
            fieldBytes = System.BitConverter.GetBytes((UInt32)Flags);
            fieldBytes.CopyTo(result, offset);
            offset += 4;
    
            if ((Flags & MemoryAttributes.Attribute1) != 0) {
                fieldBytes = System.BitConverter.GetBytes((Int32)ModeValue);
                fieldBytes.CopyTo(result, offset);
                offset += 4;
            }
    
            if ((Flags & MemoryAttributes.Attribute16) != 0) {
                // ToFileTime converts the value to UTC and returns 100-nanosecond ticks since
                // 1601. It throws for dates before that.
                fieldBytes = System.BitConverter.GetBytes((UInt64)IssuedOnTime.ToFileTime());
                fieldBytes.CopyTo(result, offset);
                offset += 8;
            }
    
            if ((Flags & MemoryAttributes.Attribute32) != 0) {
                fieldBytes = System.BitConverter.GetBytes((UInt64)ExpiresOnTime.ToFileTime());
                fieldBytes.CopyTo(result, offset);
                offset += 8;
            }
    
            if ((Flags & MemoryAttributes.Attribute64) != 0) {
                fieldBytes = System.BitConverter.GetBytes((Int16)PayloadData.Length);
                fieldBytes.CopyTo(result, offset);
                offset += 2;
                PayloadData.CopyTo(result, offset);
                offset += PayloadData.Length;
            }
    
            if ((Flags & MemoryAttributes.Attribute256) != 0) {
                fieldBytes = System.BitConverter.GetBytes(MissLimit);
                fieldBytes.CopyTo(result, offset);
                offset += 2;
            }
    
            if ((Flags & MemoryAttributes.Attribute512) != 0) {
                fieldBytes = System.BitConverter.GetBytes(ErrorLimit);
                fieldBytes.CopyTo(result, offset);
                offset += 2;
            }
    
            if ((Flags & MemoryAttributes.Attribute1024) != 0) {
                fieldBytes = System.BitConverter.GetBytes(EvictionLimit);
                fieldBytes.CopyTo(result, offset);
                offset += 2;
            }
    
            if ((Flags & MemoryAttributes.Attribute2048) != 0) {
                fieldBytes = System.BitConverter.GetBytes(RetryLimit);
                fieldBytes.CopyTo(result, offset);
                offset += 2;
            }
    
            if ((Flags & MemoryAttributes.Attribute8192) != 0) {
                result[offset] = (byte)LevelValue;
                offset += 1;
            }
    
            if ((Flags & MemoryAttributes.Attribute16384) != 0) {
                fieldBytes = System.BitConverter.GetBytes(QuotaValue);
                fieldBytes.CopyTo(result, offset);
                offset += 2;
            }
    
            if ((Flags & MemoryAttributes.Attribute32768) != 0) {
                fieldBytes = System.BitConverter.GetBytes(HitLimit);
                fieldBytes.CopyTo(result, offset);
                offset += 2;
            }
    
            if ((Flags & MemoryAttributes.Attribute65536) != 0) {
                fieldBytes = System.BitConverter.GetBytes(LimitValue);
                fieldBytes.CopyTo(result, offset);
                offset += 2;
            }
    
            if ((Flags & MemoryAttributes.Attribute128) != 0) {
                // The length prefix was already included when descriptionBytes was built above.
                descriptionBytes.CopyTo(result, offset);
                offset += descriptionBytes.Length;
            }
    
            // The cipher block goes after the plain fields and before the assembly identity. A
            // reader must take its length from the overall layout, because no prefix is written
            // for it.
            if ((Flags & MemoryAttributes.Attribute8) != 0 && initVector != null && initVector.Length > 0)
            {
                initVector.CopyTo(result, offset);
                offset += initVector.Length;
            }
    
            if ((Flags & MemoryAttributes.Attribute524288) != 0) {
                assemblyBytes.CopyTo(result, offset);
                offset += assemblyBytes.Length;
            }
    
            if ((Flags & MemoryAttributes.Attribute4194304) != 0) {
                addressBytes.CopyTo(result, offset);
                offset += addressBytes.Length;
            }
    
            if ((Flags & MemoryAttributes.Attribute8388608) != 0) {
                result[offset] = (byte)FingerprintData.Length;
                offset += 1;
                FingerprintData.CopyTo(result, offset);
                offset += FingerprintData.Length;
            }
    
            if ((Flags & MemoryAttributes.Attribute67108864) != 0) {
                // The span is stored as raw ticks. For example, one day is 864,000,000,000.
                fieldBytes = System.BitConverter.GetBytes((Int64)LifetimeSpan.Ticks);
                fieldBytes.CopyTo(result, offset);
                offset += 8;
            }
    
            if ((Flags & MemoryAttributes.Attribute134217728) != 0) {
                textValueBytes.CopyTo(result, offset);
                offset += textValueBytes.Length;
                }
    
            if ((Flags & MemoryAttributes.Attribute536870912) != 0) {
                // The minutes value is stored as an unsigned 4-byte number.
                fieldBytes = System.BitConverter.GetBytes((UInt32)IntervalMinutes);
                fieldBytes.CopyTo(result, offset);
                offset += 4;
            }
    
            if ((Flags & MemoryAttributes.Attribute1073741824) != 0) {
                result[offset] = (byte)Mode2;
                offset += 1;
            }
    
            if ((Flags & MemoryAttributes.Attribute2147483648) != 0) {
                result[offset] = (byte)Options;
                offset += 1;
            }
    
            if ((Options & StreamKind.NonBlocking) != 0) {
                // This uses the same UTC file-time encoding as the issue and expiry dates.
                fieldBytes = System.BitConverter.GetBytes((UInt64)expiresAt.ToFileTime());
                fieldBytes.CopyTo(result, offset);
                offset += 8;
            }
    
            if ((Options & StreamKind.Priority) != 0) {
                fieldBytes = System.BitConverter.GetBytes((Int16)data.Length);
                fieldBytes.CopyTo(result, offset);
                offset += 2;
                data.CopyTo(result, offset);
                offset += data.Length;
            }
            
            // When all flags are clear, the result is just the 4-byte flags word.
            return result;
    
    
        }
            /// <summary>
        /// Reads a record written by SerializeBlob back into the fields, in the same order, and
        /// marks the record initialized. False when the bytes run out before the flags say they
        /// should, or when the blob carries the cipher block (Attribute8), whose length the layout
        /// does not give.
        /// </summary>
        internal bool ReadBlob(byte[] blob) {
            try {
                BinaryReader reader = new BinaryReader(new MemoryStream(blob), Encoding.UTF8);
                MemoryAttributes flags = (MemoryAttributes)reader.ReadUInt32();
                if ((flags & MemoryAttributes.Attribute8) != 0) return false;
                Flags = flags;
                if ((flags & MemoryAttributes.Attribute1) != 0) ModeValue = (FeatureFlags2)reader.ReadInt32();
                if ((flags & MemoryAttributes.Attribute16) != 0) IssuedOnTime = DateTime.FromFileTime((long)reader.ReadUInt64());
                if ((flags & MemoryAttributes.Attribute32) != 0) ExpiresOnTime = DateTime.FromFileTime((long)reader.ReadUInt64());
                if ((flags & MemoryAttributes.Attribute64) != 0) PayloadData = reader.ReadBytes(reader.ReadInt16());
                if ((flags & MemoryAttributes.Attribute256) != 0) MissLimit = reader.ReadInt16();
                if ((flags & MemoryAttributes.Attribute512) != 0) ErrorLimit = reader.ReadInt16();
                if ((flags & MemoryAttributes.Attribute1024) != 0) EvictionLimit = reader.ReadInt16();
                if ((flags & MemoryAttributes.Attribute2048) != 0) RetryLimit = reader.ReadInt16();
                if ((flags & MemoryAttributes.Attribute8192) != 0) LevelValue = reader.ReadByte();
                if ((flags & MemoryAttributes.Attribute16384) != 0) QuotaValue = reader.ReadInt16();
                if ((flags & MemoryAttributes.Attribute32768) != 0) HitLimit = reader.ReadInt16();
                if ((flags & MemoryAttributes.Attribute65536) != 0) LimitValue = reader.ReadInt16();
                if ((flags & MemoryAttributes.Attribute128) != 0) DescriptionText = ReadBlobText(reader);
                if ((flags & MemoryAttributes.Attribute524288) != 0) {
                    Channel = (AccessFlags)reader.ReadByte();
                    System.Reflection.AssemblyName name = new System.Reflection.AssemblyName();
                    if ((Channel & AccessFlags.Flag1) != 0) name.Name = reader.ReadString();
                    int[] version = new int[4];
                    AccessFlags[] versionFlags = { AccessFlags.Flag2, AccessFlags.Flag4, AccessFlags.Flag8, AccessFlags.Flag16 };
                    for (int i = 0; i < 4; i++)
                        if ((Channel & versionFlags[i]) != 0) version[i] = reader.ReadInt32();
                    name.Version = new Version(version[0], version[1], version[2], version[3]);
                    if ((Channel & AccessFlags.Flag64) != 0) name.SetPublicKeyToken(reader.ReadBytes(8));
                    AssemblyIdentity = name;
                }
                if ((flags & MemoryAttributes.Attribute4194304) != 0) Address = ReadBlobText(reader);
                if ((flags & MemoryAttributes.Attribute8388608) != 0) FingerprintData = reader.ReadBytes(reader.ReadByte());
                if ((flags & MemoryAttributes.Attribute67108864) != 0) LifetimeSpan = new TimeSpan(reader.ReadInt64());
                if ((flags & MemoryAttributes.Attribute134217728) != 0) textValue = ReadBlobText(reader);
                if ((flags & MemoryAttributes.Attribute536870912) != 0) IntervalMinutes = (int)reader.ReadUInt32();
                if ((flags & MemoryAttributes.Attribute1073741824) != 0) Mode2 = (EmptyKind)reader.ReadByte();
                if ((flags & MemoryAttributes.Attribute2147483648) != 0) Options = (StreamKind)reader.ReadByte();
                if ((Options & StreamKind.NonBlocking) != 0) expiresAt = DateTime.FromFileTime((long)reader.ReadUInt64());
                if ((Options & StreamKind.Priority) != 0) data = reader.ReadBytes(reader.ReadInt16());
            }
            catch (EndOfStreamException) {
                return false;
            }
            Initialized = true;
            return true;
        }

        private static string ReadBlobText(BinaryReader reader) {
            return Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadUInt16()));
        }
    }
}
