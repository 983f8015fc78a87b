// Named by a using of the bitmap map control; nothing of it is used there.
namespace SignalTrack.Localization
{
}
