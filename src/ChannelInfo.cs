sealed class ChannelInfo
    {
    }
