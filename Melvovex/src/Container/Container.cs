/*
 * Keeps typed data objects in one encrypted file under a directory, with one section per type
 * keyed by the lowercased type name. On construction the file is decrypted and each section's XML
 * is kept as text. Pop deserializes a section only when it is first asked for and then hands out
 * the same object, and Push replaces it. Flush, Dispose and Delete write every live object and
 * every unread section back through the same cipher, so sections never popped survive a save. Pop,
 * Push, IsExist, Flush and Delete take _lock around both dictionaries.
 */
using System;
using System.IO;
using System.Text;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Collections.Generic;

namespace Melvovex.Container
{
    public class Container : IDisposable
    {
        public const string CONTAINER_NAME = ".container.";

        string _root;
        string _containerName;

        object _lock = new object();

        /// <summary>
        /// Key is the lowercased type name; the value is the XML text read for that type.
        /// </summary>
        Dictionary<string, string> _originals = new Dictionary<string, string>();
        /// <summary>
        /// Live objects by the same key; Pop and Push remove the key's text from _originals when
        /// they add it here.
        /// </summary>
        Dictionary<string, object> _containers = new Dictionary<string, object>();

        public Container(string subDir = "", string containerName = CONTAINER_NAME)
        {
            // The container file name is taken relative to this directory.
            _root = Path.Combine(Setup.fileSystem.RootDir, subDir);
            _containerName = containerName;

            // ディレクトリがなければコンストラクタ失敗
            if (!Directory.Exists(_root)) throw new ArgumentException("Directory not found.");

            // コンテナがなければ空のコンテナとして生成
            try { InternalPop(); }
            catch (Exception) {
                Logger.Warning("Failed to pop container. [" + Path.Combine(_root, _containerName) + "]");
                _originals.Clear(); _containers.Clear();
            }
        }

        public void Dispose()
        {
            Flush();
        }

        public void Delete()
        {
            // Clearing first makes the push write a file with no sections, replacing the stored
            // data.
            lock (_lock) { _originals.Clear(); _containers.Clear(); }

            try { lock (_lock) InternalPush(); }
            catch (Exception) { Logger.Warning("Failed to push container. [" + Path.Combine(_root, _containerName) + "]"); }
        }

        /// <summary>
        /// Write failures are logged and not rethrown, so callers get no exception and the
        /// in-memory data stays as it was.
        /// </summary>
        public void Flush()
        {
            // 内容の書き出し
            try { lock (_lock) InternalPush(); }
            catch (Exception) { Logger.Warning("Failed to push container. [" + Path.Combine(_root, _containerName) + "]"); }
        }

        public bool IsExist<T>() where T : class, IContainerData
        {
            lock (_lock)
            {
                // Types with the same Name in different namespaces share one key and so one
                // section.
                var inner = typeof(T).Name.ToLower();

                if (!(_containers.ContainsKey(inner) || _originals.ContainsKey(inner))) return false;
                return true;
            }
        }

        public T Pop<T>() where T : class, IContainerData, new()
        {
            lock (_lock)
            {
                var inner = typeof(T).Name.ToLower();

                // Only the first Pop of a type deserializes or creates an object. Later calls
                // return that same instance, so changes made to it are saved on the next Flush
                // without calling Push.
                if (!_containers.ContainsKey(inner))
                {
                    if (_originals.ContainsKey(inner))
                    {
                        var x = new XmlSerializer(typeof(T));
                        _containers.Add(inner, x.Deserialize(new StringReader(_originals[inner])));
                        _originals.Remove(inner);
                    }
                    else
                    {
                        _containers.Add(inner, new T());
                    }
                }

                return (T)_containers[inner];
            }
        }

        public bool Push<T>(T data) where T : IContainerData, new()
        {
            lock (_lock)
            {
                var inner = typeof(T).Name.ToLower();
                // Adding a fresh T and then overwriting it makes a first Push act as a plain set.
                // The old text is dropped so it is not written out alongside the new object.
                if (!_containers.ContainsKey(inner))
                {
                    if (_originals.ContainsKey(inner)) _originals.Remove(inner);
                    _containers.Add(inner, new T());
                }

                _containers[inner] = data;

                return true;
            }
        }

        /// <summary>
        /// Imports a separately stored encrypted file, decrypted with the same key and IV, as
        /// unread section text. Lines are trimmed and joined with no separator. The key is the file
        /// name up to the first dot, lowercased, so Settings.xml fills the settings section. A
        /// missing file is ignored, and an object already live for that key still wins on Pop.
        /// </summary>
        public void Convert(string file)
        {
            if (!File.Exists(Path.Combine(_root, file))) return;

            using (var r = new RijndaelManaged())
            {
                GenerateKeyIv(r.KeySize, r.BlockSize, out var Key, out var Iv);

                using (var d = r.CreateDecryptor(Key, Iv))
                {
                    using (var fs = new FileStream(Path.Combine(_root, file), FileMode.Open))
                    {
                        using (var cs = new CryptoStream(fs, d, CryptoStreamMode.Read))
                        {
                            using (var ms = new MemoryStream())
                            {
                                // CryptoStream may return fewer bytes than asked for, so reading
                                // repeats until it returns zero.
                                while (true)
                                {
                                    var b = new byte[1024];
                                    var n = cs.Read(b, 0, b.Length);
                                    if (n <= 0) break;
                                    ms.Write(b, 0, n);
                                }
                                using (var sr = new StringReader(new UTF8Encoding().GetString(ms.ToArray())))
                                {
                                    var line = string.Empty;
                                    var xml = string.Empty;

                                    while ((line = sr.ReadLine()) != null)
                                    {
                                        xml += line.Trim();
                                    }

                                    var key = file.Split(new char[] { '.' })[0].ToLower();
                                    if (_originals.ContainsKey(key)) _originals[key] = xml;
                                    else _originals.Add(key, xml);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses the decrypted text. A line starting with [ and ending with ] opens a section
        /// whose key is the bracketed name, lowercased. The lines after it are joined with newlines
        /// until the next header. Lines before the first header are ignored, and a later section
        /// with the same key replaces the earlier one.
        /// </summary>
        void InternalPop()
        {
            var file = Path.Combine(_root, _containerName);
            if (!File.Exists(file)) return;

            using (var r = new RijndaelManaged())
            {
                GenerateKeyIv(r.KeySize, r.BlockSize, out var Key, out var Iv);

                using (var d = r.CreateDecryptor(Key, Iv))
                {
                    using (var fs = new FileStream(file, FileMode.Open))
                    {
                        using (var cs = new CryptoStream(fs, d, CryptoStreamMode.Read))
                        {
                            using (var ms = new MemoryStream())
                            {
                                while (true)
                                {
                                    var b = new byte[1024];
                                    var n = cs.Read(b, 0, b.Length);
                                    if (n <= 0) break;
                                    ms.Write(b, 0, n);
                                }
                                using (var sr = new StringReader(new UTF8Encoding().GetString(ms.ToArray())))
                                {
                                    var line = string.Empty;
                                    var key = string.Empty;
                                    var xml = string.Empty;

                                    while ((line = sr.ReadLine()) != null)
                                    {
                                        if (line.StartsWith("[") && line.EndsWith("]"))
                                        {
                                            if (!string.IsNullOrEmpty(key))
                                            {
                                                if (_originals.ContainsKey(key)) _originals[key] = xml;
                                                else _originals.Add(key, xml);
                                                xml = string.Empty;
                                            }

                                            key = line.Trim(new char[] { '[' }).Trim(new char[] { ']' }).ToLower();
                                        }
                                        else if (!string.IsNullOrEmpty(key))
                                        {
                                            xml += (xml.Length == 0 ? string.Empty : "\n") + line;
                                        }
                                    }

                                    // The last section has no header after it, so it is stored
                                    // here after the loop.
                                    if (!string.IsNullOrEmpty(key))
                                    {
                                        if (_originals.ContainsKey(key)) _originals[key] = xml;
                                        else _originals.Add(key, xml);
                                        xml = string.Empty;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        void InternalPush()
        {
            var file = Path.Combine(_root, _containerName);

            using (var r = new RijndaelManaged())
            {
                GenerateKeyIv(r.KeySize, r.BlockSize, out var Key, out var Iv);

                using (var d = r.CreateEncryptor(Key, Iv))
                {
                    // FileMode.Create truncates any earlier file, so the write replaces all stored
                    // data.
                    using (var fs = new FileStream(file, FileMode.Create))
                    {
                        using (var cs = new CryptoStream(fs, d, CryptoStreamMode.Write))
                        {
                            foreach (var inner in _containers.Keys)
                            {
                                var x = new XmlSerializer(_containers[inner].GetType());
                                var b = new UTF8Encoding().GetBytes("[" + inner + "]" + Environment.NewLine);
                                cs.Write(b, 0, b.Length);
                                using (var ms = new MemoryStream())
                                {
                                    x.Serialize(ms, _containers[inner]);
                                    b = new UTF8Encoding().GetBytes(Environment.NewLine);
                                    ms.Write(b, 0, b.Length);
                                    b = ms.ToArray();
                                }

                                cs.Write(b, 0, b.Length);
                            }

                            // Sections never popped are written back verbatim after the live ones,
                            // so a save keeps data the program did not read.
                            foreach (var inner in _originals.Keys)
                            {
                                var b = new UTF8Encoding().GetBytes("[" + inner + "]" + Environment.NewLine);
                                cs.Write(b, 0, b.Length);
                                b = new UTF8Encoding().GetBytes(_originals[inner] + Environment.NewLine);
                                cs.Write(b, 0, b.Length);
                            }
                        }
                    }
                }
            }

            // Runs after every stream is disposed, so the path handed to Scan refers to the
            // finished file.
            Setup.fileSystem.Scan(file);
        }

        /// <summary>
        /// Derives the key and then the IV from one PBKDF2 stream over a fixed password and salt
        /// with 1000 iterations. Every instance and every run therefore gets the same pair, which
        /// lets InternalPop and Convert read what InternalPush writes. Sizes arrive in bits and are
        /// divided by 8 to give bytes.
        /// </summary>
        void GenerateKeyIv(int keySize, int blockSize, out byte[] key, out byte[] iv)
        {
             var s = new UTF8Encoding(false).GetBytes("SALT_PLACEHOLDER");
             using (var d = new Rfc2898DeriveBytes("PASSWORD_PLACEHOLDER", s) { IterationCount = 1000 })
             {
                 key = d.GetBytes(keySize / 8);
                 iv = d.GetBytes(blockSize / 8);
             }
        }
    }
}
