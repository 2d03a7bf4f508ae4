// Substituto de System.Data.Linq.Binary: bytes imutáveis comparados pelo conteúdo
// (as consultas do DataAccessLayer comparam colunas Binary com ==).
using System;
using System.Linq;

namespace System.Data.Linq
{
    public sealed class Binary : IEquatable<Binary>
    {
        private readonly byte[] bytes;

        /// <summary>
        /// Guarda uma cópia; null dá um Binary vazio.
        /// </summary>
        public Binary(byte[] value)
        {
            bytes = value == null ? new byte[0] : (byte[])value.Clone();
        }

        public static implicit operator Binary(byte[] value)
        {
            return new Binary(value);
        }

        public byte[] ToArray()
        {
            return (byte[])bytes.Clone();
        }

        public bool Equals(Binary other)
        {
            return !ReferenceEquals(other, null) && bytes.SequenceEqual(other.bytes);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as Binary);
        }

        public override int GetHashCode()
        {
            int hash = bytes.Length;
            foreach (byte b in bytes)
                hash = hash * 31 + b;
            return hash;
        }

        public static bool operator ==(Binary a, Binary b)
        {
            return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(Binary a, Binary b)
        {
            return !(a == b);
        }
    }
}
