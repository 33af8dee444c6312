/*##最后一波提示：出现大量病毒，与巨型病毒提示一样显示*/
public class AlotEnemyImage : BigEnemyImage
{
}
