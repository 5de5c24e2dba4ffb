/*
 * Talks to a USB logging unit listed as "SRI" through the communication and deviceUSB classes,
 * keeping a cached copy of its clock, name, record counts and permission flags. A caller drives
 * the connection by calling Process repeatedly: in SEEKING it scans for the unit and opens it, in
 * CONNECTING it reads the unit's details, and in KEEPALIVE it polls and drops back to SEEKING when
 * a poll fails. Public operations such as Setprofile, GetLogs, EraseAllLogs, SyncClock and
 * UpdateNamePermissions need an open Comm and Link, and return false at once if either is null.
 */
namespace StickLogPro
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Resources;
	using System.Text;
	using SolnoRel;
	using TMLProgressBar;

	/// <summary>
	/// Holds one connection at a time; every method reads and writes the shared Comm, Link and
	/// Status fields, so they must not run at the same time from different threads.
	/// </summary>
	class SRI
	{
		private ResourceManager locRM;
		public bool Connected;
		public DateTime Clock;
		public byte UnitAdr;
		public string UnitName;
		public ushort firmware;
		public ushort progRec;
		public ushort progTot;
		/// <summary>
		/// Number of stored logs from the last GetInfo; GetLogs reads entries 0 to logRec-1, and
		/// EraseAllLogs skips the device when it is 0.
		/// </summary>
		public ushort logRec;
		public ushort logTot;
		/// <summary>
		/// The four SRICan flags match bits 0 to 3 of the permission word read by GetInfo and
		/// written back by UpdateNamePermissions.
		/// </summary>
		public bool SRICanStart;
		public bool SRICanRead;
		public bool SRICanBrowse;
		public bool SRICanSetDate;
		/// <summary>
		/// Set while Process runs so that a second call made during that time returns at once
		/// instead of entering the state machine again.
		/// </summary>
		private bool Processing;
		public STATUS Status;
		private TMLProgressBar ProgressBar;
		private communication Comm;
		private deviceUSB Link;
		private string LastError;
		public List<LOG> Logs;
		public enum STATUS { SEEKING, CONNECTING, LOGDOWNLOAD, KEEPALIVE }

		//--------------------------------------------
		//	class constructor
		//--------------------------------------------

		public SRI(TMLProgressBar ProgressBar, ResourceManager locRM)
		{
			this.locRM = locRM;

			this.ProgressBar = ProgressBar;
			this.Connected = false;
			this.Processing = false;
			this.Status = STATUS.SEEKING;
			this.Link = null;
			this.Comm = null;
			this.LastError = "";
			this.Clock = DateTime.Now;
			this.firmware = 0;
			this.logRec = 0;
			this.logTot = 0;
			this.progRec = 0;
			this.progTot = 0;
			this.SRICanStart = false;
			this.SRICanRead = false;
			this.SRICanBrowse = false;
			this.SRICanSetDate = false;
			this.Logs = new List<LOG>();
		}

		/// <summary>
		/// Erases bank 0 and then writes one packed block per profile, in list order; the position
		/// i in the list sets that profile's packet sequence numbers. Returns false on the first
		/// exchange that fails, so earlier profiles stay written.
		/// </summary>
		public bool Setprofile(List<Data.Profile> SRIProfiles)
		{
			if (Comm == null || Link == null) return false;

			packetBANK_ERASE Txp = new packetBANK_ERASE();
			packetBANK_ERASE Rxp = new packetBANK_ERASE();

			// first erase common region
			try
			{
				Txp.check = "_ERASE_";
				Txp.bank = 0x00;
				Txp.error = 0x00;
				Txp.sequence = 0x00;
				Comm.exchangePacket(Txp, Rxp, 5000);

			}
			catch (SolnoRel.error e)
			{
				System.Console.WriteLine(e.Message);
				return false;
			}

			ushort i = 0;
			foreach (Data.Profile p in SRIProfiles)
			{
				// profile data array initialization
				byte[] ibuf = new byte[1057];
				// Every byte not written below stays 0xFF, including all bytes after the header
				// text block.
				for (int j = 0; j < ibuf.Length; j++) ibuf[j] = 0xff;
				ibuf[0] = 0xB5;
				ibuf[1] = 0x5B;

				// device name allocation
				char[] Name = p.Name.ToCharArray();

				// directory allocation			
				if (p.ChildDir != "")
				{
					// buffer depth as 3 levels
					char[] ChildDir = p.ChildDir.ToCharArray();
					char[] RootDir = p.RootDir.ToCharArray();
					// Three levels: RootDir, ChildDir and Name each take 20 bytes at offsets 32,
					// 64 and 96, cut at 20 characters and padded with 0x00. Each char is cast to
					// byte, so only its low 8 bits are kept.
					for (int j = 0; j < 20; j++)
					{
						if (j < RootDir.Length) ibuf[32 + j] = (byte)RootDir[j];
						else ibuf[32 + j] = 0x00;
					}
					for (int j = 0; j < 20; j++)
					{
						if (j < ChildDir.Length) ibuf[64 + j] = (byte)ChildDir[j];
						else ibuf[64 + j] = 0x00;
					}
					for (int j = 0; j < 20; j++)
					{
						if (j < Name.Length) ibuf[96 + j] = (byte)Name[j];
						else ibuf[96 + j] = 0x00;
					}
				}
				else
				{
					if (p.RootDir != "")
					{
						// 2 levels present
						char[] RootDir = p.RootDir.ToCharArray();
						for (int j = 0; j < 20; j++)
						{
							// With no ChildDir the padding is 0xFF instead of 0x00, and the unused
							// third slot is filled with 0xFF.
							if (j < RootDir.Length) ibuf[32 + j] = (byte)RootDir[j];
							else ibuf[32 + j] = 0xff;
						}
						for (int j = 0; j < 20; j++)
						{
							if (j < Name.Length) ibuf[64 + j] = (byte)Name[j];
							else ibuf[64 + j] = 0xff;
						}
						for (int j = 0; j < 20; j++)
						{
							ibuf[96 + j] = 0xff;
						}
					}
					else
					{
						// a single level present
						for (int j = 0; j < 20; j++)
						{
							if (j < Name.Length) ibuf[32 + j] = (byte)Name[j];
							else ibuf[32 + j] = 0xff;
						}
						for (int j = 0; j < 20; j++)
						{
							ibuf[64 + j] = 0xff;
						}
						for (int j = 0; j < 20; j++)
						{
							ibuf[96 + j] = 0xff;
						}
					}
				}

				// dates fixed as no date selected
				ibuf[128] = 0x00; ibuf[129] = 0x00; ibuf[130] = 0x00; ibuf[131] = 0x00;
				ibuf[132] = 0x00; ibuf[133] = 0x00; ibuf[134] = 0x00; ibuf[135] = 0x00;

				//gets start delay and sets each bytes. 
				byte[] Delay = BitConverter.GetBytes(p.Delay);
				// BitConverter follows the machine's byte order, so on a little-endian PC the
				// least significant byte of Delay goes to offset 136.
				ibuf[136] = Delay[0];
				ibuf[137] = Delay[1];
				ibuf[138] = Delay[2];
				ibuf[139] = Delay[3];

				// sampling rate data
				ibuf[140] = (byte)p.Rate;

				// gets and converts max and min to byte array
				byte[] Max = BitConverter.GetBytes((short)Math.Truncate((p.Max * 10)));
				// Max and Min are kept in tenths as signed 16-bit values: 25.37 becomes 253.7,
				// which is truncated to 253 and stored as 0xFD, 0x00 at offsets 150 and 151.
				for (int j = 0; j < Max.Length; j++) ibuf[150 + j] = Max[j];
				byte[] Min = BitConverter.GetBytes((short)Math.Truncate((p.Min * 10)));
				for (int j = 0; j < Min.Length; j++) ibuf[152 + j] = Min[j];

				// fixed min and max limits
				ibuf[384] = (byte)(p.AbsoluteMin + 50);
				// Limits are stored with a +50 offset so negative values fit in a byte; for
				// example -30 is stored as 20.
				ibuf[385] = (byte)(p.AbsoluteMax + 50);

				// thermal profile energy
				double ActE = p.ActivationEnergy * 100000;
				ActE = Math.Round(ActE);
				// The scaled energy is split into three base-255 digits, each stored as digit plus
				// one. For 0.8: 80000 % 255 = 185, stored as 186; 80000 / 255 = 313.7, and 313.7 %
				// 255 = 58.7, stored as 59; 313.7 / 255 = 1.23, stored as 2. The division is
				// floating-point, so fractions carry into the next digit.
				ibuf[386] = (byte)((ActE % 255) + 1);
				ActE = ActE / 255;
				ibuf[387] = (byte)((ActE % 255) + 1);
				ActE = ActE / 255;
				ibuf[388] = (byte)((ActE % 255) + 1);

				// discard data

				ibuf[389] = (byte)(p.discardStart + 1);
				ibuf[390] = (byte)(p.discardStop + 1);

				// Set position to save header information
				int pos = 391;

				// Sender

				Name = p.Sender.ToCharArray();
				// Sender, Receiver and Operator are written one after another, each followed by a
				// 0x01 separator, and pos moves to the byte after that separator.
				for (int j = 0; j < Name.Length; j++) ibuf[pos + j] = (byte)Name[j];
				ibuf[pos + Name.Length] = 0x01;
				pos += Name.Length + 1;

				// Receiver

				Name = p.Receiver.ToCharArray();
				for (int j = 0; j < Name.Length; j++) ibuf[pos + j] = (byte)Name[j];
				ibuf[pos + Name.Length] = 0x01;
				pos += Name.Length + 1;

				// Operator

				Name = p.Operator.ToCharArray();
				for (int j = 0; j < Name.Length; j++) ibuf[pos + j] = (byte)Name[j];
				ibuf[pos + Name.Length] = 0x01;
				pos += Name.Length + 1;

				// Accuracy

				ibuf[pos++] = 0x01;

				// Correlation

				ibuf[pos++] = 0x01;

				// Precision

				ibuf[pos++] = 0x02;

				// NLOG

				ibuf[pos] = 0x00;

				packet Tp = new packet();
				packet Rp = new packet();

				// send packets of 176 bytes transfers
				int t = 0;
				// Six chunks of 176 bytes cover buffer offsets 0 to 1055. The type cycles
				// PROFRAW_0, 1, 2 twice, and the sequence is 0x10 + t/3 + 2i; for example, profile
				// 1 with t = 4 uses 0x13.
				while (t < 6)
				{
					// send command packet
					try
					{
						switch (t % 3)
						{
							case 0: Tp.type = (byte)packetType.PROFRAW_0; break;
							case 1: Tp.type = (byte)packetType.PROFRAW_1; break;
							case 2: Tp.type = (byte)packetType.PROFRAW_2; break;
						}
						Tp.sequence = (ushort)(0x10 + t / 3 + i * 2);
						Tp.size = 0xB0;
						for (int j = 0; j < 176; j++) Tp.content[j] = ibuf[176 * t + j];
						Comm.exchangePacket(Tp, Rp, 5000);

					}
					catch (SolnoRel.error e)
					{
						System.Console.WriteLine(e.Message);
						return false;
					}
					t++;
				}
				i++;
			}

			return true;
		}

		//--------------------------------------------
		//	Close --
		//--------------------------------------------

		public bool Close()
		{
			// Sends the leave packet, then releases the port and the device and returns to
			// SEEKING. Any exception is swallowed, so this always returns true.
			try
			{
				Leave();
				if (Comm != null) Comm.freeReaderPort();
				Comm = null;
				if (Link != null) Link.close();
				Link = null;
				Connected = false;
				Status = STATUS.SEEKING;
			}
			catch { }
			return true;
		}

		//--------------------------------------------
		//	Leave --
		//--------------------------------------------

		public bool Leave()
		{
			// A unit-info packet with connect 0x00 ends the session, while GetInfo sends 0xFF
			// while seeking.
			packetUNIT_INFO tpkinf = new packetUNIT_INFO();
			packetUNIT_INFO rpkinf = new packetUNIT_INFO();

			if (Comm == null || Link == null) return false;

			try
			{
				// exchange packet
				tpkinf.connect = 0x00;
				tpkinf.size = 0x01;
				Comm.exchangePacket(tpkinf, rpkinf, 2000);

			}
			catch (SolnoRel.error e)
			{
				LastError = e.ToString();
				return false;
			}
			return true;
		}

		public bool GetLogs()
		{
			// Logs is cleared before the connection check, so a failed call still leaves an empty
			// list.
			Logs.Clear();
			if (Comm == null || Link == null) return false;
			if (logRec == 0)
			{
				Status = STATUS.KEEPALIVE;
				return false;
			}
			if (ProgressBar != null)
			{
				ProgressBar.Maximum = logRec;
				ProgressBar.Value = 0;
			}
			for (int i = 0; i < logRec; i++)
			{
				LOG log = new LOG(i, locRM);
				// A log is kept only if it reads without error, has a nonzero acquisition interval
				// and has at least one sample; the progress bar moves on for every index either
				// way.
				if (log.GetDataSRI(Comm))
					if (log.AcqInterval != 0)
						if (log.ACQ.Length != 0) Logs.Add(log);
				if (ProgressBar != null) ProgressBar.Value = i + 1;
			}
			Status = STATUS.KEEPALIVE;
			return true;
		}

		public bool EraseAllLogs()
		{
			// With no stored logs this returns true without contacting the unit, even when it is
			// not connected.
			if (logRec == 0) return true;
			if (Comm == null || Link == null) return false;
			packetBANK_ERASE Txp = new packetBANK_ERASE();
			packetBANK_ERASE Rxp = new packetBANK_ERASE();
			if (ProgressBar != null)
			{
				ProgressBar.Maximum = 16;
				ProgressBar.Value = ProgressBar.Minimum;
			}
			// Erases banks 1 to 15; bank 0 is only erased by Setprofile. The progress value i+1
			// reaches the maximum of 16 on the last bank.
			for (byte i = 1; i < 16; i++)
			{
				try
				{
					Txp.bank = i;
					Txp.check = "_ERASE_";
					Txp.sequence = i;
					Comm.exchangePacket(Txp, Rxp, 5000);

				}
				catch (SolnoRel.error e)
				{
					System.Console.WriteLine(e.Message);
					return false;
				}
				if (ProgressBar != null) ProgressBar.Value = i + 1;
			}
			Logs.Clear();
			// Refreshes logRec and the other counters so they reflect the emptied memory.
			GetInfo();
			return true;
		}

		//--------------------------------------------
		//	Get Info
		//--------------------------------------------

		private bool GetInfo()
		{
			packetUNIT_INFO tpkinf = new packetUNIT_INFO();
			packetUNIT_INFO rpkinf = new packetUNIT_INFO();

			if (Comm == null || Link == null) return false;

			try
			{
				// While seeking, the request asks for a connection (0xFF); once connected it sends
				// a plain poll with size 0. The short 500 ms timeout decides how fast KeepAlive
				// notices a lost unit.
				if (Status == STATUS.SEEKING)
				{
					// prepare
					tpkinf.connect = 0xFF;
					tpkinf.size = 0x01;
				}
				else
				{
					tpkinf.size = 0x00;
				}

				// exchange packet
				Comm.exchangePacket(tpkinf, rpkinf, 500);

			}
			catch (SolnoRel.error e)
			{
				LastError = e.ToString();
				return false;
			}

			if (rpkinf.connect != 0)
				Connected = true;
			else
				Connected = false;

			// store stick clock
			TimeZone localZone = TimeZone.CurrentTimeZone;
			// The unit reports its clock as seconds since 2000-01-01, which is converted from UTC
			// to local time; SyncClock writes it on the same basis from UtcNow.
			Clock = localZone.ToLocalTime(new DateTime(2000, 1, 1).AddSeconds(rpkinf.dateTime));
			UnitAdr = rpkinf.unitAdr;
			UnitName = "";
			for (int i = 0; i < 16; i++)
			{
				UnitName += Convert.ToChar(rpkinf.unitName[i]).ToString();
			}
			firmware = rpkinf.firmware;
			progRec = rpkinf.progrRec;
			progTot = rpkinf.progrTot;
			logRec = rpkinf.logRec;
			logTot = rpkinf.logTot;
			if (Comm == null) return false;

			packet PC = new packet();
			packet PS = new packet();
			PC.dest = 0x00;
			PC.source = 0xff;
			PC.type = packetDirectory.PKT_MEM2_READ;   // name and permissions
			PC.size = 128;        // set length
			PC.sequence = 0x01;
			try
			{
				// exchange packet
				Comm.exchangePacket(PC, PS, 2000);

			}
			catch (SolnoRel.error e)
			{
				System.Console.WriteLine(e.Message);
				return false;
			}

			// The name from the info packet is replaced by the one in the MEM2 block, which stops
			// at the first 0xFF byte or after 16 bytes.
			UnitName = "";
			for (int i = 0; i < 16; i++)
			{
				if (PS.content[i] == 0xFF) break;
				UnitName += Convert.ToChar(PS.content[i]).ToString();
			}
			// Permissions are little-endian at bytes 16 and 17; for example, a low byte of 0x05
			// sets SRICanStart and SRICanBrowse.
			ushort permissions = Convert.ToUInt16(PS.content[17]);
			permissions <<= 8;
			permissions += Convert.ToUInt16(PS.content[16]);
			SRICanStart = Convert.ToBoolean(permissions & 0x0001);
			SRICanRead = Convert.ToBoolean(permissions & 0x0002);
			SRICanBrowse = Convert.ToBoolean(permissions & 0x0004);
			SRICanSetDate = Convert.ToBoolean(permissions & 0x0008);

			if (Status == STATUS.CONNECTING) Status = STATUS.KEEPALIVE;

			return true;
		}

		/// <summary>
		/// Writes UnitName and the four SRICan flags back in the same 128-byte layout that GetInfo
		/// reads; only Comm is checked before sending.
		/// </summary>
		public bool UpdateNamePermissions()
		{
			if (Comm == null) return false;

			packet PC = new packet();
			packet PS = new packet();

			PC.dest = 0x00;
			PC.source = 0xff;
			PC.type = packetDirectory.PKT_MEM2_WRITE;   // set name and permissions
			PC.size = 128;    // length
			PC.sequence = 0x01;

			for (int i = 0; i < 128; i++)
			{
				PC.content[i] = 0xff;
			}

			// use ASCII encoding to do the copy of bytes
			// the return value is always the last position incremented
			// which will be the start of the next section to load
			// so there's no pain with offsets being correct

			int offset = 0;

			ASCIIEncoding enc = new ASCIIEncoding();
			// ASCIIEncoding turns characters outside ASCII into '?', and the name is then padded
			// with 0x00 up to byte 15.
			offset += enc.GetBytes(UnitName, 0, UnitName.Length, PC.content, offset);

			// last fill end block with 0x00 upto offset 15 as per SRI

			while (offset < 16)
			{
				PC.content[offset] = 0x00;
				offset++;
			}

			// update permissions
			UInt16 permissions = 0;

			if (SRICanStart) permissions |= 0x0001;
			if (SRICanRead) permissions |= 0x0002;
			if (SRICanBrowse) permissions |= 0x0004;
			if (SRICanSetDate) permissions |= 0x0008;

			PC.content[16] = Convert.ToByte(permissions);
			PC.content[17] = Convert.ToByte(permissions >> 8);

			try
			{
				// exchange packet
				Comm.exchangePacket(PC, PS, 2000);

			}
			catch (SolnoRel.error e)
			{
				System.Console.WriteLine(e.Message);
				return false;
			}

			if (Status == STATUS.CONNECTING) Status = STATUS.KEEPALIVE;

			return true;
		}



		private void KeepAlive()
		{
			// One failed poll is enough to close the connection and return to SEEKING, so the next
			// Process call starts scanning again.
			if (!GetInfo())
			{
				Leave();
				Comm.freeReaderPort();
				Comm = null;
				Link.close();
				Link = null;
				Connected = false;
				Status = STATUS.SEEKING;
			}
		}

		//--------------------------------------------
		//	Sync Clock
		//--------------------------------------------

		public bool SyncClock()
		{
			packetEPOCH tpke = new packetEPOCH();
			packetEPOCH rpke = new packetEPOCH();

			if (Comm == null || Link == null) return false;

			try
			{
				// prepare clock
				uint epoch = 0;
				// The epoch is the number of whole UTC seconds since 2000-01-01; the fraction is
				// dropped by the cast.
				DateTime now = DateTime.UtcNow;
				TimeSpan span = now - (new DateTime(2000, 1, 1));
				epoch = (uint)span.TotalSeconds;
				tpke.epoch = epoch;

				// prepare time zone information
				DateTime refdate = new DateTime(2000, 7, 1);
				TimeZone localzone = TimeZone.CurrentTimeZone;
				DaylightTime dst = localzone.GetDaylightChanges(2000);
				TimeSpan utcoffset = localzone.GetUtcOffset(refdate);
				// The standard offset is measured on 1 July 2000, with the DST delta taken off
				// when that date falls in summer time. The sign is then flipped, so a zone at
				// UTC+1 gives -3600 before the unsigned cast.
				if (localzone.IsDaylightSavingTime(refdate)) utcoffset -= dst.Delta;
				tpke.timeZone = (uint)(-utcoffset.TotalSeconds);
				tpke.standardBias = 0;
				tpke.daylightBias = (uint)(-dst.Delta.TotalSeconds);

				// Sends DST start and end times for the current year and the three after it, as
				// seconds since 2000-01-01.
				for (int i = 0; i < 4; i++)
				{
					int year = DateTime.Now.Year + i;
					dst = localzone.GetDaylightChanges(year);
					span = dst.Start - (new DateTime(2000, 1, 1));
					tpke.dstStart[i] = (uint)span.TotalSeconds;
					span = dst.End - (new DateTime(2000, 1, 1));
					tpke.dstStop[i] = (uint)span.TotalSeconds;
				}

				// acquisition user must be 8-bytes length
				tpke.user = Encoding.UTF8.GetBytes("12345678");
				tpke.key = Encoding.UTF8.GetBytes("1234567890123456");

				// exchange packet
				Comm.exchangePacket(tpke, rpke, 2000);

			}
			catch (SolnoRel.error e)
			{
				System.Console.WriteLine(e.Message);
				return false;
			}

			// update stick info
			GetInfo();

			return true;
		}

		//--------------------------------------------
		//	Connect
		//--------------------------------------------

		private void Connect()
		{
			// Any previous port and device are released first, so each scan starts from a closed
			// link.
			if (Comm != null)
			{
				Comm.freeReaderPort();
				Comm = null;
			}
			if (Link != null)
			{
				Link.close();
				Link = null;
			}

			// USB
			Link = new deviceUSB();
			string[] ListaEquipos = Link.listDevices();
			for (int i = 0; i < ListaEquipos.Length; i++)
			{
				// Only devices listed exactly as "SRI" are tried, at 38400 baud. GetInfo runs
				// while Status is still SEEKING, so it sends the connect request; if it fails, the
				// port is released and the scan moves on to the next device.
				if (ListaEquipos[i].Equals("SRI"))
					if (Link.open(i, 38400))
					{
						Comm = new communication();
						Comm.setReaderPort(Link);
						if (GetInfo())
						{
							Connected = true;
							Status = STATUS.CONNECTING;
							if (ProgressBar != null) ProgressBar.Value = ProgressBar.Minimum;
							return;
						}
						Comm.freeReaderPort();
						Link.close();
						Comm = null;
						Status = STATUS.SEEKING;
					}
			}
			// Reached only when no device connected; a successful connection returns early and
			// keeps Link open.
			Link.close();
			Link = null;
		}

		//--------------------------------------------
		//	Process
		//--------------------------------------------

		public void Process()
		{
			if (Processing) return;
			Processing = true;
			// LOGDOWNLOAD does nothing here; it is never set in this class.
			switch (Status)
			{
				case STATUS.SEEKING: Connect(); break;
				case STATUS.CONNECTING: GetInfo(); break;
				case STATUS.LOGDOWNLOAD: break;
				case STATUS.KEEPALIVE: KeepAlive(); break;
			}
			Processing = false;
		}
	}
}
