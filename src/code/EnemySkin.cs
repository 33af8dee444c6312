/*##病毒皮肤：血量占本关病毒最大血量的几分之几，选 9 档皮肤之一（与 EnemyClose 相同）*/
public static class EnemySkin
{
    public static int Func_皮肤序号(Enemy enemy)
    {
        double maxHp = EnemyManger.Instance.m_maxEnemyHp;
        for (int i = 1; i <= 8; i++)
        {
            // Lower Hp gives a higher index: with a max of 900, Hp 50 gives 8, Hp 750 gives 1, and
            // Hp of 800 or more gives 0.
            if (enemy.Hp < maxHp / 9d * i)
            {
                return 9 - i;
            }
        }
        return 0;
    }
}
