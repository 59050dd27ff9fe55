using System;
using System.Collections.Generic;
using System.IO;

sealed class PasswordProfile2 : IComparable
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

    public PasswordProfile2(string Name, string Label, string Code, int ChannelsCount, List<RangeInfo> Ranges, RowRange Owner, ChannelInfo Channel)
        {
        InitializeFlag(ref isPasswordInitSupported);
        Initialize(Name, Label, Code, ChannelsCount, Ranges, Owner, Channel);
        }

    public PasswordProfile2(string Name, string Label, string Code, bool IsSecureAccess, int ChannelsCount, List<RangeInfo> Ranges, RowRange Owner, ChannelInfo Channel, bool Basic = false, bool IsSpecialSignal = false)
        {
        InitializeSecureFlag(ref isPasswordInitSupported);
        Initialize(Name, Label, Code, IsSecureAccess, ChannelsCount, Ranges, Owner, Channel, Basic, IsSpecialSignal);
        }

    public PasswordProfile2(string Name, string Label, string Code, bool IsSecureAccess, bool IsSpecialSignal, int ChannelsCount, List<RangeInfo> Ranges, RowRange Owner, ChannelInfo Channel, bool IsForOptionalCodeOnly = false, bool TryEmptyPassword = false)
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
        object[] arguments = new object[] { this };
        return (string[])ResourceLoader.AcquireEngine().Evaluate(ResourceLoader.LoadResourceStream(), "pZmd!NK'![", arguments);
        }

    public RangeInfo FindRange(string RangeName)
        {
        object[] arguments = new object[] { this, RangeName };
        return (RangeInfo)ResourceLoader.AcquireEngine().Evaluate(ResourceLoader.LoadResourceStream(), "($1C8NK'![", arguments);
        }

    public int CompareTo(object obj)
        {
        object[] arguments = new object[] { this, obj };
        return (int)ResourceLoader.AcquireEngine().Evaluate(ResourceLoader.LoadResourceStream(), "L$+DUNK'![", arguments);
        }

    static void InitializeFlag(ref bool flag)
        {
        object[] arguments = new object[] { flag };
        ScriptHost engine = ResourceLoader.AcquireEngine();
        Stream stream = ResourceLoader.LoadResourceStream();
        try
            {
            engine.Execute(stream, "PjaQlNK'![", arguments);
            }
        finally
            {
            flag = (bool)arguments[0];
            }
        }

    void Initialize(string Name, string Label, string Code, int ChannelsCount, List<RangeInfo> Ranges, RowRange Owner, ChannelInfo Channel)
        {
        object[] arguments = new object[] { this, Name, Label, Code, ChannelsCount, Ranges, Owner, Channel };
        ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "..<+UNK'![", arguments);
        }

    static void InitializeSecureFlag(ref bool flag)
        {
        object[] arguments = new object[] { flag };
        ScriptHost engine = ResourceLoader.AcquireEngine();
        Stream stream = ResourceLoader.LoadResourceStream();
        try
            {
            engine.Execute(stream, "o^7[!NK'![", arguments);
            }
        finally
            {
            flag = (bool)arguments[0];
            }
        }

    void Initialize(string Name, string Label, string Code, bool IsSecureAccess, int ChannelsCount, List<RangeInfo> Ranges, RowRange Owner, ChannelInfo Channel, bool Basic, bool IsSpecialSignal)
        {
        object[] arguments = new object[] { this, Name, Label, Code, IsSecureAccess, ChannelsCount, Ranges, Owner, Channel, Basic, IsSpecialSignal };
        ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), ">4.?1NK'![", arguments);
        }

    static void InitializeSignalFlag(ref bool flag)
        {
        object[] arguments = new object[] { flag };
        ScriptHost engine = ResourceLoader.AcquireEngine();
        Stream stream = ResourceLoader.LoadResourceStream();
        try
            {
            engine.Execute(stream, "Hg-KMNK'![", arguments);
            }
        finally
            {
            flag = (bool)arguments[0];
            }
        }

    void Initialize(string Name, string Label, string Code, bool IsSecureAccess, bool IsSpecialSignal, int ChannelsCount, List<RangeInfo> Ranges, RowRange Owner, ChannelInfo Channel, bool IsForOptionalCodeOnly, bool TryEmptyPassword)
        {
        object[] arguments = new object[] { this, Name, Label, Code, IsSecureAccess, IsSpecialSignal, ChannelsCount, Ranges, Owner, Channel, IsForOptionalCodeOnly, TryEmptyPassword };
        ResourceLoader.AcquireEngine().Execute(ResourceLoader.LoadResourceStream(), "cfg=KNK'![", arguments);
        }
    }
