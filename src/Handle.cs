internal enum Handle
{
    String,
    Session
}
