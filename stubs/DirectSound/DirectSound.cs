// Stand-in for the DirectSound sound device (assembly Microsoft.DirectX.DirectSound), which this
// machine does not have. It holds only what the Player calls. A Buffer reads the WAV header of its
// stream and keeps its play position: while playing, the position runs at the header's bytes per
// second from where it was set, up to the end of the data. No sound reaches a speaker.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel
    {
        Normal = 1,
        Priority = 2,
        WritePrimary = 3
    }

    public enum BufferPlayFlags
    {
        Default = 0
    }

    public class DeviceInformation
    {
    }

    public class DevicesCollection
    {
    }

    public class Device
    {
        private Control owner;
        private CooperativeLevel level;

        public void SetCooperativeLevel(Control owner, CooperativeLevel level)
        {
            this.owner = owner;
            this.level = level;
        }
    }

    public class Buffer : IDisposable
    {
        private int dataLength;
        private int bytesPerSecond;
        private int blockAlign;
        private int position;
        private bool playing;
        private Stopwatch clock = new Stopwatch();

        /// <summary>
        /// Reads the RIFF header: the fmt chunk gives the rate, the data chunk the length.
        /// </summary>
        public Buffer(Stream source, Device device)
        {
            BinaryReader reader = new BinaryReader(source);
            if (new string(reader.ReadChars(4)) != "RIFF")
                throw new ArgumentException("The stream holds no RIFF WAVE data.");
            reader.ReadInt32();
            reader.ReadChars(4);
            while (source.Position + 8 <= source.Length)
            {
                string chunk = new string(reader.ReadChars(4));
                int size = reader.ReadInt32();
                if (chunk == "data")
                {
                    dataLength = (int)Math.Min(size, source.Length - source.Position);
                    break;
                }
                long next = source.Position + size;
                if (chunk == "fmt ")
                {
                    reader.ReadInt16();
                    reader.ReadInt16();
                    reader.ReadInt32();
                    bytesPerSecond = reader.ReadInt32();
                    blockAlign = Math.Max((int)reader.ReadInt16(), 1);
                }
                source.Position = next;
            }
        }

        public int PlayPosition
        {
            get
            {
                if (!playing)
                    return position;
                long moved = (long)(clock.Elapsed.TotalSeconds * bytesPerSecond);
                moved -= moved % blockAlign;
                return (int)Math.Min(position + moved, dataLength);
            }
        }

        public void GetCurrentPosition(out int currentPlayPosition, out int currentWritePosition)
        {
            currentPlayPosition = PlayPosition;
            currentWritePosition = currentPlayPosition;
        }

        public void SetCurrentPosition(int newPosition)
        {
            position = Math.Max(0, Math.Min(newPosition, dataLength));
            clock.Restart();
        }

        public void Play(int priority, BufferPlayFlags flags)
        {
            if (!playing)
            {
                playing = true;
                clock.Restart();
            }
        }

        public void Stop()
        {
            position = PlayPosition;
            playing = false;
            clock.Reset();
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
