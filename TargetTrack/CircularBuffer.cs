/*
 * A fixed-capacity ring buffer that copies arrays of T in and out, with readPos marking the next
 * element to read and writePos the next free slot. Write and Read move these positions under an
 * AutoResetEvent that serves as a lock, copying in two parts when a block wraps past the end of
 * the array. Equal positions mean empty, so a write can never make writePos catch up to readPos.
 * Events fire after the lock is released: BufferReadyToRead after a write once enough data is
 * held, and BufferEmpty after a read that drains the buffer.
 */
using System;
using System.Threading;

	 
namespace TargetTrack
{
	public class CircularBuffer<T>
	{
		private T[] buffer;
		/// <summary>
		/// Both positions stay in 0..buffer.Length-1 and are reset to 0 by Clear and ResizeBuffer.
		/// </summary>
		private int readPos,writePos;
		public event EventHandler BufferReadyToRead;
		public event EventHandler BufferEmpty;
		/// <summary>
		/// Created signalled, so the first WaitOne passes; each WaitOne must be paired with Set, or
		/// every later call blocks.
		/// </summary>
		private AutoResetEvent positionLockEvent;
		private int minBufferSize;
		private int emptySize;
		
		public int MinBufferSize
		{
			get { return this.minBufferSize; }
			set { this.minBufferSize = value; }
		}
		
		public int EmptySize
		{
			get { return this.emptySize; }
			set { this.emptySize = value; }
		}

		public bool ReadyToRead 
		{
			get { return this.InUseSize > this.minBufferSize; }
		}

		public bool Empty
		{
			get { return this.AvailableSize == buffer.Length; }
		}

		/// <summary>
		/// Creates the buffer.
		/// </summary>
		/// <param name="size">int: size of buffer to create.</param>
		public CircularBuffer(int size) 
		{
			InitializeBuffer(size);
			
			this.minBufferSize = size / 4; //by default minBufferSize is size/4
		}
		
		
		public CircularBuffer(int size, int minSize) 
		{
			InitializeBuffer(size);
			this.minBufferSize = minSize; 
		}
		
		
		private void InitializeBuffer(int size)
		{
			buffer = new T[size];
			this.emptySize = 0;
			this.positionLockEvent = new AutoResetEvent(true);
		}

		public bool Write(T[] t)
		{
			return Write(t, t.Length);
		}

		public bool Write(T[] t, int length)
		{
			// AvailableSize takes and releases the lock itself, so it is checked before this
			// method takes the lock.
			if (length>AvailableSize) 
			{
				return false;
			}

			this.positionLockEvent.WaitOne();//locking positions
			bool returnValue=false;

#region Read is before write
			// The comparisons below are strict, which keeps one slot free; with 10 slots at most 9
			// elements can be held.
			if (writePos>=readPos) 
			{
				if (writePos+length < buffer.Length) 
				{
					Array.Copy(t,0,buffer,writePos,length);
					writePos += length;					
					returnValue = true;
				} 
				else 
				{
					int firstCopySize = buffer.Length-writePos;
					int secondCopySize = length-firstCopySize;
					// Example: length 10, writePos 8, readPos 3, writing 4 gives firstCopySize 2
					// and secondCopySize 2; 2 < 3, so writePos becomes 2.
					if (secondCopySize<readPos) 
					{
						Array.Copy(t,0,buffer,writePos,buffer.Length - writePos);
						Array.Copy(t,firstCopySize,buffer,0,secondCopySize);
						writePos=secondCopySize;
						returnValue = true;
					} 
					else 
					{
						//again flag as failure to add the buffer
						returnValue =  false;
					}
				}
			}
#endregion Read is before write

#region Read is after write
			else 
			{
				if (writePos+length < readPos) 
				{
					Array.Copy(t,0,buffer,writePos,length);
					writePos += length;						
					returnValue = true;
				} 
				else 
				{
					//flag as failure to add the buffer by returning false
					returnValue = false;
				}
			}
#endregion Read is after write
	
			this.positionLockEvent.Set(); 
			
			// Raised whether or not this write succeeded, as long as the held count has reached
			// minBufferSize.
			if (InUseSize >= minBufferSize && BufferReadyToRead != null)
				BufferReadyToRead(this, new EventArgs());	
			
			return returnValue;
		}

		public T[] Read()
		{			
			// The array is sized from the held count before Read takes the lock.
			T[] t = new T[InUseSize];
			Read(t);
			return t;
		}
		
		public bool Read(T[] t)
		{
			this.positionLockEvent.WaitOne();//locking positions

			bool returnValue = false;

#region Write is after read
			if (readPos<=writePos) 
			{
				if (readPos + t.Length <= writePos) 
				{
					Array.Copy(buffer,readPos,t,0,t.Length);
					readPos+=t.Length;
					returnValue = true;
				} 
				else 
				{
					returnValue = false;
				}
			}
#endregion Write is after read

#region Write is before read
			else 
			{
				// Example: length 10, readPos 8, writePos 2, reading 4 gives first 2, second
				// 4-10+8 = 2; 2 <= 2, so readPos becomes 2.
				if (readPos+t.Length<buffer.Length) 
				{
					Array.Copy(buffer,readPos,t,0,t.Length);
					readPos+=t.Length;
					returnValue = true;
				}
				else 
				{
					int firstCopySize = buffer.Length-readPos;
					int secondCopySize = t.Length-buffer.Length+readPos;

					if (secondCopySize <= writePos) 
					{
						Array.Copy(buffer,readPos,t,0,firstCopySize);
						Array.Copy(buffer,0,t,firstCopySize,secondCopySize);
						readPos = secondCopySize;
						returnValue = true;
					} 
					else 
					{
						//flag as a 'not enough data' issue
						returnValue = false;
					}
				}
			}
#endregion Write is before read

			
			
			this.positionLockEvent.Set();
			
			// Fires only when the positions are equal after this read.
			if (AvailableSize == buffer.Length && BufferEmpty != null)
				BufferEmpty(this, new EventArgs());
			
			return returnValue;
		}

		
		private int AvailableSize 
		{
			get 
			{
				this.positionLockEvent.WaitOne();
				int size=0;
				// Example: length 10, readPos 3, writePos 7 gives 10-7+3 = 6 free; equal positions
				// give the whole length.
				if (readPos>writePos) 
				{
					size = readPos-writePos;
				} 
				else 
				{
					size = buffer.Length-writePos+readPos;
				}
				this.positionLockEvent.Set();
				return size;
			}
		}


		public void Clear()
		{
			positionLockEvent.WaitOne();
			writePos=0;
			readPos=0;
			positionLockEvent.Set();
		}

		private int Size 
		{
			get 
			{
				return buffer.Length;
			}
		}
		
		/// <summary>
		/// The method returns the amount of the buffer that is
		/// used to hold data waiting to be swapped out
		/// </summary>
		private int InUseSize 
		{
			get 
			{
				return buffer.Length - AvailableSize;
			}
		}
		
		public int percentFull
		{
			get
			{
				// Example: 3 of 8 held is 37.5 percent and rounds to 38.
				return (int)Math.Round( 100.0 * InUseSize / this.buffer.Length, MidpointRounding.AwayFromZero); 
			}
		}

	
		public void ResizeBuffer(int newSize)
		{
			// Held data is moved to the start of the new array under the lock; only what fits is kept.
			this.positionLockEvent.WaitOne();
			int count = readPos <= writePos ? writePos - readPos : buffer.Length - readPos + writePos;
			// At most newSize-1 elements are kept, leaving one slot free; for example, 5 held and
			// newSize 4 keeps the oldest 3.
			int keep = Math.Min(count, Math.Max(newSize - 1, 0));
			T[] newBuffer = new T[newSize];
			for (int i = 0; i < keep; i++)
				newBuffer[i] = buffer[(readPos + i) % buffer.Length];
			buffer = newBuffer;
			readPos = 0;
			writePos = keep;
			this.positionLockEvent.Set();
		}
	}
}
