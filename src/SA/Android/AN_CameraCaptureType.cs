/*
 * Two camera capture kinds: Thumbnail is 0, FullSizePhoto is 1.
 */
namespace SA.Android
{
	public enum AN_CameraCaptureType
	{
		Thumbnail = 0,
		FullSizePhoto
	}
}
