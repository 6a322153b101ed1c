/// <summary>
/// Pulses a menu button once it is active, as ScaleBtnEffect pulses a draggable item.
/// </summary>
public class ButtonEffect : ScaleBtnEffect {
}
