using System;
using System.IO;

namespace GalraTra{
	/// <summary>
	/// Device class for verifications
	/// </summary>
	public class Device{
		public uint DeviceSW, DeviceVersion, DeviceUpdate, DeviceRepair;
		public string InfoHW, InfoSW, InfoCreate;
		public readonly int ID_SIZE = 8;
		public readonly byte[] Firmware = { 0x46 , 0x69 , 0x52 , 0x6D , 0x57 , 0x61 , 0x52 , 0x65 };
		
		public Device() {
			InfoHW = "";
			InfoSW = "";
			InfoCreate = "";
		}
	}

	/// <summary>
	/// FIFO Buffer for communications
	/// </summary>
	public class Buffer{
		public string FileName;
		public bool Init;
		public byte[] data;
		public uint Length, MaxLength;
		public bool LowEndian;
		public uint wAddr, rAddr;
		public uint nLost;

		public Buffer(uint LengthVal) {
			data = new byte[LengthVal];
			MaxLength = LengthVal;
			Length = 0;
			LowEndian = true;
			wAddr = rAddr = 0;
			nLost = 0;
			FileName = "";
		}

		/// <summary>
		/// Set addresses for FIFO to zero
		/// </summary>
		public void Reset() {
			Length = 0;
			wAddr = rAddr = 0;
			nLost = 0;
		}

		/// <summary>
		/// Fill Buffer with a byte
		/// </summary>
		public void Fill( byte value ){
			for ( uint i = 0 ; i < MaxLength; i++ )
				data[i] = value;
		}

		/// <summary>
		/// Write FIFO byte
		/// </summary>
		public bool wFIFO( byte value ) {
			uint _wAddr;
			// The write index moves forward before storing, and one slot is always left empty.
			// That lets a full buffer be told apart from an empty one (wAddr == rAddr), so at most
			// MaxLength - 1 bytes can be queued.
			_wAddr = wAddr + 1;
			if ( _wAddr >= MaxLength ) _wAddr = 0;
			if ( _wAddr != rAddr ) {
				data[_wAddr] = value;
				wAddr = _wAddr;
				return true;
			} else {
				// A byte refused because the buffer is full is only counted here; the caller must
				// check the return value.
				nLost++;
				return false;
			}
		}

		public uint GetFIFODataLength(){
			// Wrapped case, for example: MaxLength 8, rAddr 6, wAddr 2 gives 8 - 6 + 2 = 4 bytes.
			if ( rAddr <= wAddr )
				return wAddr - rAddr;
			else
				return MaxLength - rAddr + wAddr;
		}

		/// <summary>
		/// Read FIFO byte, on fail this function return 0
		/// </summary>
		public bool rFIFO( out byte value ) {
			uint _rAddr;
			if ( wAddr != rAddr ) {
				// Reads also move forward before loading, mirroring wFIFO, so both indexes point
				// at the last slot used.
				_rAddr = rAddr + 1;
				if ( _rAddr >= MaxLength ) _rAddr = 0;
				value = data[_rAddr];
				rAddr = _rAddr;
				return true;
			}
			value = 0;
			return false;
		}

		/// <summary>
		/// Set buffer length
		/// </summary>
		public void SetLength( uint LengthVal ) {
			// A length above capacity is not clamped; it resets the length to 0.
			if ( LengthVal > MaxLength )
				Length = 0;
			else
				Length = LengthVal;
		}

		/// <summary>
		/// Return UIN16 value from buffer at specific position
		/// </summary>
		public UInt16 GetUInt16( uint position ) {
			uint _tmp;
			// LowEndian decides byte order. For example, bytes 0x34, 0x12 read as 0x1234 when
			// LowEndian and as 0x3412 otherwise.
			if ( !LowEndian )
				_tmp = data[position] * 256u + data[position + 1];
			else
				_tmp = data[position] + data[position + 1] * 256u;
			return ( UInt16 ) _tmp;
		}

		/// <summary>
		/// Return INT16 value from buffer at specific position
		/// </summary>
		public Int16 GetInt16( uint position ) {
			int _tmp;
			if ( !LowEndian )
				_tmp = data[position] * 256 + data[position + 1];
			else
				_tmp = data[position] + data[position + 1] * 256;
			// The cast wraps, so bytes 0xFF, 0xFF give -1.
			return ( Int16 ) _tmp;
		}

		/// <summary>
		/// Return UINT32 value from buffer at specific position
		/// </summary>
		public UInt32 GetUInt32( uint position ) {
			uint _tmp;
			if ( !LowEndian )
				_tmp = data[position] * 16777216u + data[position + 1] * 65536u + data[position + 2] * 256u + data[position + 3];
			else
				_tmp = data[position] + data[position + 1] * 256u + data[position + 2] * 65536u + data[position + 3] * 16777216u;
			return _tmp;
		}

		/// <summary>
		/// Return INT32 value from buffer at specific position
		/// </summary>
		public Int32 GetInt32( uint position ) {
			int _tmp;
			if ( !LowEndian )
				_tmp = data[position] * 16777216 + data[position + 1] * 65536 + data[position + 2] * 256 + data[position + 3];
			else
				_tmp = data[position] + data[position + 1] * 256 + data[position + 2] * 65536 + data[position + 3] * 16777216;
			return _tmp;
		}

		/// <summary>
		/// Return byte array value from buffer
		/// </summary>
		public byte[] GetBytes( uint position, uint size ) {
			uint i = position;
			uint n = 0;
			byte[] res = new byte[size];

			for ( ; i < Length && n < size; i++, n++ ) {
				res[n] = data[i];
			}

			// Positions at or past Length are returned as zero, so the result always has exactly
			// size bytes.
			for ( ; n < size; n++ ) {
				res[n] = 0;
			}
			return res;
		}

		/// <summary>
		/// Return string value from buffer
		/// </summary>
		public string GetString( uint position, uint MaxSize ) {
			uint i = position;
			uint n = 0;
			string result;
			result = "";
			// Stops at the first zero byte, at Length, or after MaxSize characters. Each byte maps
			// straight to one char.
			for ( ; i < Length && n < MaxSize && data[i] != 0; i++, n++ ) {
				result += ( ( char ) data[i] ).ToString();
			}
			return result;
		}

		/// <summary>
		/// Returns the starting position of the found array in the buffer. Returns MaxValue otherwise.
		/// </summary>
		public uint FindBytes( byte[] pattern, uint size ) {
			uint i = 0;
			uint n = 0;
			uint found = UInt32.MaxValue;

			// Reads data[0] and pattern[0] before any check, so Length and size must both be at least
			// 1.
			do {
				if ( pattern[i] == data[n] )
					i++;
				else {
					// A partial match failed: start again one byte after where it began.
					n -= i;
					i = 0;
				}
				if ( i == size )
					found = n - i + 1;

				n++;
			}
			while ( n < Length && found == UInt32.MaxValue );

			return found;
		}

		/// <summary>
		/// Loads a file into the buffer. Returns the number of bytes loaded.
		/// </summary>
		public uint LoadFromFile( string fileName ) {
			uint i;
			FileStream F = null;
			BinaryReader BR;
			try {
				FileName = fileName;
				F = new FileStream( FileName , FileMode.Open ); //open file
				BR = new BinaryReader( F ); //open file stream

				//read data from file to buffer
				i = 0;
				do {
					data[i] = BR.ReadByte();
					i++;
				}
				while ( ( i < MaxLength ) && ( i < BR.BaseStream.Length ) );

				//Update buffer length
				if ( BR.BaseStream.Length > MaxLength ) {
					SetLength( 0 ); //Too large file, can't load
				} else {
					//fill rest of buffer
					while ( i < MaxLength ) {
						// Unused space is set to 0xFF, the value of erased flash.
						data[i] = 0xFF;
						i++;
					}
					SetLength( ( uint ) BR.BaseStream.Length ); //Set length
				}
				F.Close(); //Close file
			} catch {
				// Any failure, including an empty file where the first ReadByte throws, leaves
				// length 0.
				SetLength( 0 );
			} finally {
				if ( F != null ) F.Close();
			}
			return Length;
		}

		/// <summary>
		/// Saves the buffer to a file. Returns the number of bytes written.
		/// </summary>
		public uint SaveToFile( string fileName ) {
			uint i = 0;
			FileStream F = null;
			BinaryWriter BW;
			try {
				FileName = fileName;
				F = new FileStream( FileName , FileMode.Create ); //open file
				BW = new BinaryWriter( F ); //open file stream
				// Only the first Length bytes are written, not the 0xFF padding.
				for ( int k = 0 ; k < Length ; k++ ) {
					BW.Write( data[k] );
					i++;
				}
				F.Close();
			} catch {
				// Any I/O failure reports 0 bytes written.
				i = 0;
			} finally {
				if ( F != null ) F.Close();
			}
			return i;
		}
	}

	/// <summary>
	/// Contains bootloader firmware
	/// </summary>
	public class IdentifyDevice{
		public uint CRC, StartAddr, StopAddr, StartNoCRCAddr, StopNoCRCAddr, StartBkpAddr, StopBkpAddr;
		public Device Dev;
		
		public IdentifyDevice() {
			Dev = new Device();
		}
	}

	/// <summary>
	/// Contains firmware and link to bootloader module
	/// </summary>
	public class Flesher{
		public uint StartMainAddr, StopMainAddr, StartBkpAddr, StopBkpAddr, StartActAddr, StopActAddr;
		public bool BootExist, MainExist;
		//bootloader device infos
		public uint BootDeviceVersion, BootDeviceUpdate, BootDeviceRepair;
		public Device Dev;

		public Flesher() {
			Dev = new Device();
			MainExist = false;
			BootExist = false;
		}

		public void Clear() {
			BootExist = false;
			MainExist = false;
			StartMainAddr = StopMainAddr = 0;
			StartBkpAddr = StopBkpAddr = 0;
			StartActAddr = StopActAddr = 0;
		}
	}

	/// <summary>
	/// MCU controller
	/// </summary>
	public class CPU {
		public enum ID : int {
			STM32F10x_LD,
			STM32F10x_MD,
			STM32F10x_HD,
			STM32F10x_CL,
			STM32F373,
			STM32L151,
			STM32F070x6,
			STM32F070xB,
		}

		public bool AllErase;
		public bool Bootloader;
		public UInt32 StartFlashOffset;
		public UInt32 pageSize;
		public ID type;

		public void SetCPU( ID val ) {
			// An ID not listed here leaves pageSize, StartFlashOffset and type unchanged.
			switch ( val ) {
				case ID.STM32F10x_LD:
				case ID.STM32F10x_MD:
				case ID.STM32F070x6:
					pageSize = 1024;
					StartFlashOffset = 0x08000000;
					type = val;
					break;
				case ID.STM32F10x_HD:
				case ID.STM32F10x_CL:
				case ID.STM32F373:
				case ID.STM32F070xB:
					pageSize = 2048;
					StartFlashOffset = 0x08000000;
					type = val;
					break;
				case ID.STM32L151:
					pageSize = 256;
					StartFlashOffset = 0x8000000;
					type = val;
					break;
			}
		}

		public CPU() {
			// These defaults match SetCPU(ID.STM32F10x_HD).
			pageSize =  0x800; //2048 bytes per page
			Bootloader = true; //with bootloader
			StartFlashOffset = 0x08000000;
			type = ID.STM32F10x_HD;
		}

		/// <summary>
		/// Returns a number of pages depending on the type, start and stop.
		/// </summary>
		public UInt32 GetErasePages( UInt32 Start, UInt32 Stop ) {
			UInt32 size = 0;
			switch ( type ) {
				default:
					// Rounds up to whole pages. For example, Stop - Start = 4097 with 2048-byte
					// pages gives (4097 + 2047) / 2048 = 3. Stop must not be below Start, because
					// the unsigned subtraction would wrap.
					size = (Stop - Start + pageSize - 1) / pageSize;
					break;
				case ID.STM32L151:
					// This type always reports 12 pages, whatever the range.
					size = 12;
					break;
			};
			return size;
		}
	}
}
