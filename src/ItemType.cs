/// <summary>
/// Item kinds; Upgrades_Manager passes one to each Item it creates.
/// </summary>
public enum ItemType
{
	TAP = 0,
	BALL = 1,
	TENNIS = 2,
	BASKETBALL = 3,
	FOOTBALL = 4,
	GOLF = 5,
	VOLLEY = 6,
	BEACH = 7,
	BOWLING = 8,
	DRAGON = 9,
	WOODEN = 10,
	MOON = 11,
	EARTH = 12,
	WATERMELON = 13,
	VOLCANO = 14,
	CHEETAH = 15
}
