/*
 * Looks up the definition, two costs, rarity and limit for each CubeTypeID; IsReady and
 * SubscribeReady report or await readiness.
 */
using System;

interface ICubeDefinitionCatalog
{
    CubeDefinition GetCubeDefinition(CubeTypeID cubeTypeID);
    long GetCubeCostA(CubeTypeID cubeTypeID);
    long GetCubeCostB(CubeTypeID cubeTypeID);
    Loot.CubeRarity GetCubeRarity(CubeTypeID cubeTypeID);

    int GetCubeLimit(CubeTypeID cubeTypeID);
    bool IsReady();
    void SubscribeReady(Action onReady);
}
