/*
 * Packs and unpacks fixed binary records. Subclasses own a byte buffer in data and move a shared
 * cursor, _count, through it with overloaded setData (write) and getData (read) calls, one call
 * per field in record order. Each call works at the cursor and advances it by the value's size, so
 * callers reset _count to 0, or to another offset, before a sequence.
 */
using System;
using System.Text;

namespace ResultModel {
	public abstract class AbstractBpcg {
		protected byte[] data;
		/// <summary>
		/// Next byte position in data for both reads and writes. Nothing checks it against the
		/// buffer length, so running past the end throws IndexOutOfRangeException.
		/// </summary>
		protected Int32 _count;

		protected void setData(Int32 x) {
			// BitConverter uses the machine's byte order. For example, with _count at 8 an Int32
			// fills bytes 8 to 11 and leaves _count at 12.
			byte[] tmp = BitConverter.GetBytes(x);
			for (int i = 0; i < tmp.Length; i++) {
				this.data[this._count + i] = tmp[i];
			}
			_count += tmp.Length;
		}

		protected void setData(byte x) {
			this.data[this._count] = x;
			this._count++;
		}

		protected void setData(Int16 x) {
			byte[] tmp = BitConverter.GetBytes(x);
			for (int i = 0; i < tmp.Length; i++) {
				this.data[this._count + i] = tmp[i];
			}
			_count += tmp.Length;
		}

		protected void setData(float x) {
			byte[] tmp = BitConverter.GetBytes(x);
			for (int i = 0; i < tmp.Length; i++) {
				this.data[this._count + i] = tmp[i];
			}
			_count += tmp.Length;
		}

		protected void setData(Int32[] x) {
			for (int i = 0; i < x.Length; i++) {
				this.setData(x[i]);
			}
		}

		protected void setData(Int16[] x) {
			for (int i = 0; i < x.Length; i++) {
				this.setData(x[i]);
			}
		}

		protected void setData(byte[] x) {
			for (int i = 0; i < x.Length; i++) {
				this.setData(x[i]);
			}
		}

		protected void setData(float[] x) {
			for (int i = 0; i < x.Length; i++) {
				this.setData(x[i]);
			}
		}

		/// <summary>
		/// The argument only selects the overload; its value is ignored and the result comes from
		/// data at the cursor.
		/// </summary>
		protected Int32 getData(Int32 x) {
			Int32 rslt = BitConverter.ToInt32(data, _count);
			_count += 4;
			return rslt;
		}

		protected byte getData(byte x) {
			byte rslt = data[_count];
			_count++;
			return rslt;
		}

		protected Int16 getData(Int16 x) {
			Int16 rslt = BitConverter.ToInt16(data, _count);
			_count += 2;
			return rslt;
		}

		protected float getData(float x) {
			float rslt = BitConverter.ToSingle(data, _count);
			_count += 4;
			return rslt;
		}

		/// <summary>
		/// The input array's length sets how many values are read; its contents are ignored.
		/// </summary>
		protected Int32[] getData(Int32[] x) {
			Int32[] rslt = new Int32[x.Length];
			for (int i = 0; i < x.Length; i++) {
				rslt[i] = this.getData(x[i]);
			}
			return rslt;
		}

		protected Int16[] getData(Int16[] x) {
			Int16[] rslt = new Int16[x.Length];
			for (int i = 0; i < x.Length; i++) {
				rslt[i] = this.getData(x[i]);
			}
			return rslt;
		}

		protected byte[] getData(byte[] x) {
			byte[] rslt = new byte[x.Length];
			for (int i = 0; i < x.Length; i++) {
				rslt[i] = this.getData(x[i]);
			}
			return rslt;
		}

		protected float[] getData(float[] x) {
			float[] rslt = new float[x.Length];
			for (int i = 0; i < x.Length; i++) {
				rslt[i] = this.getData(x[i]);
			}
			return rslt;
		}

		public byte[] getDataBytes() {
			// Returns the buffer itself, not a copy, so later setData calls change what the caller
			// holds.
			return this.data;
		}

        public void setDataBytes(byte[] data)
        {
            this.data = data;
        }
	}
}
