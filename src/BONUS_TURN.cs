/*the skills of a bonus turn, in the order that MyInfo.GetBonusTurnSkill tests them*/
public enum BONUS_TURN
{
	OPEN_RAINBOW,
	DESTROY_NORMAL_TILES,
	CREATE_MATCH4_ITEMS,
	GENERATE_5_STRIPED_PACKS,
	GENERATE_3_STRIPED_PACKS,
	DROP_FOOD,
}
