/// <summary>
/// The state that the levels share: one object for the whole run, so it outlives level loads.
/// </summary>
public class GameManager {
	public static readonly GameManager Instance = new GameManager();

	// Which spoon targets are open in the first level: rect1 and rect3 pick up, rect2 drops.
	public bool rect1;
	public bool rect2;
	public bool rect3;
	public int eggCheck;
	// The topping choices of the fifth level, which the packing level shows again.
	public int dryFruit;
	public int sprinkle1;
	public int sprinkle2;
	public int sprinkle3;
	public int sprinkle4;
}
