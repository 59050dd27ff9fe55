internal enum HandlerKind
{
	Catch,
	Filter,
	Finally,
	Fault
}
