using System;
using System.Collections.Generic;

sealed class PasswordProfile : IComparable
    {
    string name;
    string label;
    string code;
    bool isSecureAccess;
    bool isPasswordInitSupported;
    bool isSpecialSignal;
    bool tryEmptyPassword;
    int channelsCount;
    List<RangeInfo> ranges;
    RowRange owner;
    ChannelInfo channel;

    public PasswordProfile(string Name, string Label, string Code, int ChannelsCount, List<RangeInfo> Ranges, RowRange Owner, ChannelInfo Channel)
        {
        InitializeFlag(ref isPasswordInitSupported);
        Initialize(Name, Label, Code, ChannelsCount, Ranges, Owner, Channel);
        }

    public PasswordProfile(string Name, string Label, string Code, bool IsSecureAccess, int ChannelsCount, List<RangeInfo> Ranges, RowRange Owner, ChannelInfo Channel, bool Basic = false, bool IsSpecialSignal = false)
        {
        InitializeSecureFlag(ref isPasswordInitSupported);
        Initialize(Name, Label, Code, IsSecureAccess, ChannelsCount, Ranges, Owner, Channel, Basic, IsSpecialSignal);
        }

    public PasswordProfile(string Name, string Label, string Code, bool IsSecureAccess, bool IsSpecialSignal, int ChannelsCount, List<RangeInfo> Ranges, RowRange Owner, ChannelInfo Channel, bool IsForOptionalCodeOnly = false, bool TryEmptyPassword = false)
        {
        InitializeSignalFlag(ref isPasswordInitSupported);
        Initialize(Name, Label, Code, IsSecureAccess, IsSpecialSignal, ChannelsCount, Ranges, Owner, Channel, IsForOptionalCodeOnly, TryEmptyPassword);
        }

    public string Name { get { return name; } }

    public string Mark { get { return label; } }

    public string Code { get { return code; } }

    public bool SecureAccess { get { return isSecureAccess; } }

    public bool SpecialSignal { get { return isSpecialSignal; } }

    public bool TryEmptyPassword { get { return tryEmptyPassword; } }

    public bool CanInitPassword { get { return isSecureAccess && isPasswordInitSupported; } }

    public int ChannelCount { get { return channelsCount; } }

    public List<RangeInfo> Ranges { get { return ranges; } }

    internal RowRange GetOwner()
        {
        return owner;
        }

    internal ChannelInfo GetChannelInfo()
        {
        return channel;
        }

    public string[] GetCodes()
        {
        string[] codes = code.Split(',');
        for (int i = 0; i < codes.Length; i++)
            {
            codes[i] = codes[i].Trim();
            }
        return codes;
        }

    public RangeInfo FindRange(string RangeName)
        {
        return ranges.Find(delegate(RangeInfo range) { return range.Mark == RangeName; });
        }

    public int CompareTo(object obj)
        {
        return string.Compare(name, ((PasswordProfile)obj).name);
        }

    static void InitializeFlag(ref bool flag)
        {
        flag = true;
        }

    void Initialize(string Name, string Label, string Code, int ChannelsCount, List<RangeInfo> Ranges, RowRange Owner, ChannelInfo Channel)
        {
        name = Name;
        label = Label;
        code = Code;
        channelsCount = ChannelsCount;
        ranges = Ranges;
        owner = Owner;
        channel = Channel;
        }

    static void InitializeSecureFlag(ref bool flag)
        {
        flag = true;
        }

    void Initialize(string Name, string Label, string Code, bool IsSecureAccess, int ChannelsCount, List<RangeInfo> Ranges, RowRange Owner, ChannelInfo Channel, bool Basic, bool IsSpecialSignal)
        {
        Initialize(Name, Label, Code, ChannelsCount, Ranges, Owner, Channel);
        isSecureAccess = IsSecureAccess;
        isSpecialSignal = IsSpecialSignal;
        if (Basic)
            {
            isPasswordInitSupported = false;
            }
        }

    static void InitializeSignalFlag(ref bool flag)
        {
        flag = true;
        }

    void Initialize(string Name, string Label, string Code, bool IsSecureAccess, bool IsSpecialSignal, int ChannelsCount, List<RangeInfo> Ranges, RowRange Owner, ChannelInfo Channel, bool IsForOptionalCodeOnly, bool TryEmptyPassword)
        {
        Initialize(Name, Label, Code, ChannelsCount, Ranges, Owner, Channel);
        isSecureAccess = IsSecureAccess;
        isSpecialSignal = IsSpecialSignal;
        tryEmptyPassword = TryEmptyPassword;
        if (IsForOptionalCodeOnly)
            {
            isPasswordInitSupported = false;
            }
        }
    }
