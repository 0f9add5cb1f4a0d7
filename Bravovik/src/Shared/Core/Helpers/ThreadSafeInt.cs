/*
 * Provides int and long counters that several threads can change at once through Interlocked
 * operations.
 */
using System.Threading;

namespace Bravovik.Shared.Core.Helpers {
    public class ThreadSafeInt {

        private int value;
        public int Value {
            get {
                return this.value;
            }
        }

        /// <summary>
        /// Returns the value after the change, as Decrement and Add also do: Add(5) on a value of 3
        /// returns 8.
        /// </summary>
        public int Increment() {
            return Interlocked.Increment(ref this.value);
        }

        public int Decrement() {
            return Interlocked.Decrement(ref this.value);
        }

        /// <summary>
        /// Converting a null instance throws NullReferenceException.
        /// </summary>
        public static implicit operator int(ThreadSafeInt data) {
            return data.value;
        }

        public ThreadSafeInt() {
            this.value = 0;
        }

        public int Add(int size) {
            return Interlocked.Add(ref this.value, size);
        }
    }

    /// <summary>
    /// Offers the same operations as ThreadSafeInt over a 64-bit value.
    /// </summary>
    public class ThreadSafeLong {

        private long value;
        public long Value {
            get {
                return value;
            }
        }

        public long Increment() {
            return Interlocked.Increment(ref value);
        }

        public long Decrement() {
            return Interlocked.Decrement(ref value);
        }

        public long Add(long size) {
            return Interlocked.Add(ref value, size);
        }

        public static implicit operator long(ThreadSafeLong data) {
            return data.value;
        }

        public ThreadSafeLong() {
            value = 0;
        }
    }
}
