internal enum ConnectionResult
{
	Connected,
	NoRadio,
	Cancelled
}
