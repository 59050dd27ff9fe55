internal interface IItem
{
    bool IsReady();
}
