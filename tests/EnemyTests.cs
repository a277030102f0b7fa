using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using Xunit;

public class EnemyTests : Scene
{
	[Fact]
	public void SoldierPlaysTheClipOfItsState()
	{
		GameObject soldier = new GameObject("Soldier");
		Animation clips = soldier.AddComponent<Animation>();
		BasicAI2 ai = Make<BasicAI2>(soldier);
		ai.alive = true;
		ai.state = BasicAI2.State.CHASE;
		Host.Run(0.1f);
		Assert.True(clips.IsPlaying("run"));
		ai.state = BasicAI2.State.IDLE;
		Host.Run(0.1f);
		Assert.True(clips.IsPlaying("idle"));
	}

	[Fact]
	public void EnemyRangeStartsAndStopsFiringAtThePlayer()
	{
		GameObject enemy = new GameObject("Enemy");
		Animation clips = enemy.AddComponent<Animation>();
		AgentTraffic agent = Make<AgentTraffic>(enemy);
		agent.path.nodes = new[] { new GameObject("Node").transform };
		LookAtt look = Make<LookAtt>(enemy);
		NRange range = Make<NRange>();
		range.Enemy = clips;
		new GameObject("EnemyBullet");
		for (int i = 0; i < 2; i++)
		{
			range.fire[i] = new GameObject("Fire" + i);
			range.fire[i].AddComponent<Animation>();
			Make<NewShoot1>(range.fire[i]);
		}
		Host.Run(0.1f);
		Assert.False(range.fire[0].activeSelf || range.fire[1].activeSelf);

		Hit(range, "Player");
		Assert.True(range.fire[0].activeSelf && range.fire[1].activeSelf);
		Assert.False(agent.enabled);
		Assert.True(clips.IsPlaying("idle") && look.enabled);

		Hit(range, "Player", "OnTriggerExit");
		Assert.True(agent.enabled);
		Assert.True(clips.IsPlaying("run"));
		Host.Run(0.9f);
		Assert.True(look.enabled);
		Host.Run(0.1f);
		Assert.False(look.enabled);
	}
}
