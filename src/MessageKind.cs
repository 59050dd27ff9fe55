internal enum MessageKind
{
	Sent,
	Received
}
