/*
 * Six serializable classes with no fields or methods; an instance carries no data of its own.
 */
using System;

namespace WelvaDex
{
	[Serializable]
	public class SocketData
	{
	}

	[Serializable]
	public class SkillData
	{
	}

	[Serializable]
	public class SpawnMonsterData
	{
	}

	[Serializable]
	public class SpawnItemBoxData
	{
	}

	[Serializable]
	public class SpawnObjectData
	{
	}

	[Serializable]
	public class SpawnBossData
	{
	}
}
