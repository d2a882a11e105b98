/*
 * Declares a position contract: conversion to a Unity vector and integer distance queries against
 * another position.
 */
using UnityEngine;

namespace BraraVan.Base
{
	public interface IPosition
	{
		Vector3 ToVector();
		int GetDistanceTo(IPosition other);
		int GetSqrDistanceTo(IPosition other);
		int GetManhattanDistanceTo(IPosition other);
		int GetSqrManhattanDistanceTo(IPosition other);
	}
}
