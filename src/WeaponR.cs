/// <summary>
/// A gun's shooting interval; WeaponManagerR keeps nine of these, one per gun.
/// </summary>
public class WeaponR
{
	public float shootingInterval;

	public void SetShootingInterval(float interval)
	{
		this.shootingInterval = interval;
	}
}
