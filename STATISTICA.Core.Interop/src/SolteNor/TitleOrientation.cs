namespace SolteNor {
  ///TitleOrientation
  public enum TitleOrientation {
    
    ///scgTOAuto -> -2
    scgTOAuto = -2,
    
    ///scgTOHorizontal -> 0
    scgTOHorizontal = 0,
    
    ///scgTOVertical -> 900
    scgTOVertical = 900,
    
    ///scgTORevHorizontal -> 1800
    scgTORevHorizontal = 1800,
    
    ///scgTORevVertical -> 2700
    scgTORevVertical = 2700,
  }
}
