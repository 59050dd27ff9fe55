using System; 
using System.IO;
using System.Runtime.CompilerServices;

internal sealed class XorStream : Stream
{
    private readonly int key;
    private Stream inner;

    public XorStream(Stream inner, int key)
    {
        this.SetInner(inner);
        this.key = key;
    }

    public Stream GetInner() => 
        this.inner;

    private void SetInner(Stream stream)
    {
        this.inner = stream;
    }

    public override bool CanRead =>
        this.GetInner().CanRead;

    public override bool CanSeek =>
        this.GetInner().CanSeek;

    public override bool CanWrite =>
        this.GetInner().CanWrite;

    public override void Flush()
    {
        this.GetInner().Flush();
    }

    public override long Length =>
        this.GetInner().Length;

    public override long Position
    {
        get => this.GetInner().Position;
        set => this.GetInner().Position = value;
    }

    private byte Transform(byte value, long position)
    {
        byte mask = (byte) (this.key | position);
        return (byte) (value ^ mask);
    }

    public override void Write(byte[] buffer, int offset, int count)
    {
        byte[] destinationArray = new byte[count];
        Buffer.BlockCopy(buffer, offset, destinationArray, 0, count);
        long position = this.Position;
        for (int i = 0; i < count; i++)
        {
            destinationArray[i] = this.Transform(destinationArray[i], position + i);
        }
        this.GetInner().Write(destinationArray, 0, count);
    }

    public override int Read(byte[] buffer, int offset, int count)
    {
        long position = this.Position;
        byte[] data = new byte[count];
        int read = this.GetInner().Read(data, 0, count);
        for (int i = 0; i < read; i++)
        {
            buffer[i + offset] = this.Transform(data[i], position + i);
        }
        return read;
    }

    public override long Seek(long offset, SeekOrigin origin) => 
        this.GetInner().Seek(offset, origin);

    public override void SetLength(long value)
    {
        this.GetInner().SetLength(value);
    }
}
